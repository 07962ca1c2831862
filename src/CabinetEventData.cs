//内阁事件
public class CabinetEventData
{
    public ushort EventID;              //事件ID
    public ushort Participant;          //参与人数
    /// <summary>
    /// A ushort flag, not a bool; it is 0 until set.
    /// </summary>
    public ushort Sended;               //是否已派遣
}
