/// <summary>
/// A table that indexes its rows after loading and looks them up by ID.
/// </summary>
public interface ITableParser<T>
{
    void RefreshData();
    T GetDataByID(int id);
}
