using System.Collections.Generic;

/// <summary>
/// The logged-in player's own values (PropStatic.userInfo). PropStatic.UpdateUserInfo copies the
/// server's PlayerInfo in; resource amounts (money, food, soldiers, diamonds, VIP exp) arrive as
/// items and are written by PropItem.
/// </summary>
public class UserInfo
{
    public uint PlayerID;
    public uint ServerID;
    public string Nickname = string.Empty;
    public string Avatar = string.Empty;
    public ushort Level;
    public ulong Exp;
    public ushort VIP;
    public uint VIPExp;
    /// <summary>
    /// The title worn; 0 is none.
    /// </summary>
    public uint Title;
    /// <summary>
    /// Every title the player owns.
    /// </summary>
    public List<uint> titles = new List<uint>();
    public ulong Diamond;
    public ulong Money;
    public ulong Food;
    public ulong Soldier;
    public ulong Attack;
    public ulong Intelligence;
    public ulong Policy;
    public ulong Charm;
    public uint Intimacy;
    /// <summary>
    /// 0 when the player is in no alliance.
    /// </summary>
    public uint GuildID;
    public string GuildName = string.Empty;
    public long MainLineID;
    public uint StageID;

    /// <summary>
    /// The player's power: the sum of the four attributes, as a whole number.
    /// </summary>
    public string GetShiLi()
    {
        return (Attack + Intelligence + Policy + Charm).ToString();
    }

    public string GetDiamond()
    {
        return PropStatic.ConvertToShortStr(Diamond);
    }

    public string GetMoney()
    {
        return PropStatic.ConvertToShortStr(Money);
    }

    public string GetFood()
    {
        return PropStatic.ConvertToShortStr(Food);
    }

    public string GetSoldier()
    {
        return PropStatic.ConvertToShortStr(Soldier);
    }
}
