//政务事件表: ID is the affair type
public class MissionConfig
{
	public int ID;
	public int ItemId;
	public int MissionDes;
	public int OptionDes1;
	public int OptionDes2;
	public string Picture;
}
