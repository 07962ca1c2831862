/// <summary>
/// Marriage state of an adult child (ChildAdultData.Status): not matched, proposal sent
/// (waiting for a match), matched, married.
/// </summary>
public enum CStatus
{
    Null = 0,
    Tiqing = 1,
    Hehun = 2,
    Yihun = 3,
}
