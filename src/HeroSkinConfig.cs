//门客皮肤表
public class HeroSkinConfig
{
	/// <summary>
	/// A skin row has only this id, no name or picture column.
	/// </summary>
	public int ID;
}
