//称号表
public class TitleConfig
{
	public int ID;
	/// <summary>
	/// Effect may hold a TrainHeroEffectType value, such as Nature = 1.
	/// </summary>
	public int Effect;
	public int EffectValue;
	public string Icon;
	public string Skin;
}
