using UnityEngine;

 /// <summary>
 /// Every BI_ method here is an empty virtual, so calling them on this base type records nothing. A
 /// derived class overrides only the events its channel reports, and the others stay silent.
 /// </summary>
 public class BaseBIInterface {

	 #region BI方法

	/// <summary>
	/// biridu 进入服务器
	/// </summary>
	/// <param name="serverID">Server identifier.</param>
	/// <param name="serverName">Server name.</param>
	public virtual void BI_EnterServer(int serverId, string serverName)
	{	
	}

	/// <summary>
	/// biridu 进入游戏
	/// </summary>
	/// <param name="serverID">Server identifier.</param>
	/// <param name="serverName">Server name.</param>
	/// <param name="roleID">Role identifier.</param>
	/// <param name="roleName">Role name.</param>
	/// <param name="roleLevel">Role level.</param>
	public virtual void BI_EnterGame(int serverID, string serverName, int roleID, string roleName, int roleLevel)
	{	
	}

	/// <summary>
	/// biridu 新角色创建
	/// </summary>
	/// <param name="serverID">Server identifier.</param>
	/// <param name="roleID">Role identifier.</param>
	/// <param name="roleName">Role name.</param>
	public virtual void BI_CreateRole(int serverID, string servername, int roleID, string roleName)
	{	
	}

	/// <summary>
	/// biridu 角色升级
	/// </summary>
	/// <param name="serverID">Server identifier.</param>
	/// <param name="roleID">Role identifier.</param>
	/// <param name="roleName">Role name.</param>
	/// <param name="level">Level.</param>
	public virtual void BI_Levelup(int serverID, string servername, int roleID, string roleName, int level)
	{	
	}

	/// <summary>
	/// BIridu 事件
	/// </summary>
	/// <param name="eventID">Event identifier.</param>
	public virtual void BI_GameEvent(string eventId)
	{	
	}

	/// <summary>
	/// biridu 添加登录角色
	/// </summary>
	/// <param name="serverID">登录时的服务器id</param>
	/// <param name="servername"> 服务器名字</param>
	/// <param name="roleID">角色id</param>
	/// <param name="roleName"></param>
	/// <param name="vip"></param>
	/// <param name="balance">CMBI</param>
	public virtual void BI_LoginGameRole(int serverID, string servername, int roleID, string roleName, int vip, int balance)
	{
	}
	#endregion
}
