/// <summary>
/// A row of a ConfigBase table; the key indexes the row.
/// </summary>
public interface IGetPrimaryKey
{
    int GetPrimaryKey();
}
