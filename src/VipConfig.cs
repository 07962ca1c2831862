//VIP表: one row per VIP level
public class VipConfig
{
	public int ID;
	public int Level;
	public int Exp;
	public int Birth;
	public int VisitMax;
	public int FavourMax;
	public int VisitChange;
	public int CultureMAx;
	public int StageSkip;
	public int MiracleMax;
	public int HeroId;
	public int GirlId;
	/// <summary>
	/// ItemIdN and NumberN pair up as the Nth reward item and its amount; VIPAwardFinish reads
	/// these four pairs from the Vip row whose Level matches the claimed tier.
	/// </summary>
	public int ItemId1;
	public int Number1;
	public int ItemId2;
	public int Number2;
	public int ItemId3;
	public int Number3;
	public int ItemId4;
	public int Number4;
	public float Scale1;
	public float Scale2;
	public float SizeA1;
	public float SizeA2;
	public float SizeB1;
	public float SizeB2;
	public string VipBg;
	public string VipUi1;
	public string VipUi2;
}
