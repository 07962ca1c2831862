/// <summary>Alliance offices as the server numbers them (1 is the president); a lower number is a higher office.</summary>
public enum GuildTitle
{
    Fumengzhu = 2,
    Jingying = 3,
    Normal = 4,
}
