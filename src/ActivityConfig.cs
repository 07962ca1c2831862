//活动表: ActivityType picks the window that shows the activity
public class ActivityConfig
{
	public const int E_LimitReward = 1;
	public const int E_NilEggExcha = 2;
	public const int E_ChargeQuota = 3;
	public const int E_ChargeDay = 4;

	public int ID;
	public int ActivityType;
	public int Index;
	public int Name;
	public int ExcelId;
	public int Describe;
	public int Note;
	public string PicType;
	public string ActivityUi;
}
