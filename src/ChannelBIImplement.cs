/// <summary>
/// Runs the base level-up report, then updates the SDK role info with VIP level 0.
/// </summary>
public class ChannelBIImplement : BaseBIInterface
{
	public override void BI_Levelup(int serverID, string servername, int roleID, string roleName, int level)
	{
		base.BI_Levelup (serverID, servername, roleID, roleName, level);

        SDKUserLibrary.update_role_info(roleName, level, 0);
	}
}
