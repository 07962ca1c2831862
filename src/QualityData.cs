/// <summary>
/// One quality (aptitude) of a hero: its id in the qualifications table, level, value, the level
/// added by other sources and the table's star count.
/// </summary>
public class QualityData
{
    public int QuaID;
    public int QuaLevel;
    public int QuaValue;
    public int QuaAddtion;
    public int star;
}
