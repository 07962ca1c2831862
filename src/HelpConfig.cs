//帮助说明表: Text is a language ID
public class HelpConfig
{
	public int ID;
	public int Text;
}
