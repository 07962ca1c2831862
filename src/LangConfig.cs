//语言表: one text per ID, in Chinese and English
public class LangConfig
{
	public int ID;
	public string CN;
	public string EN;
}
