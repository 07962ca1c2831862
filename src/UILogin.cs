/*
 * Drives the login screen. PlayState describes one server entry and formats its name, status text
 * and color, while UILogin plays looping cloud and light animations and runs the enter-game
 * sequence. Pressing enter locks the button, shows the waiting overlay and asks to select the
 * chosen server, and replies arrive through the SERVER_RESPONSE property notify. A successful
 * select stores the credentials and address, reconnects TCP and logs in. A successful login then
 * requests player info, and a successful info reply updates the player data and switches to the
 * game state. Failures unlock the button and restore its color.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using Msg = GameServer_Player_Messages;
using MsgL = LoginServer_Player_Messages;

/// <summary>
/// 玩家服务器信息
/// </summary>
public class PlayState
{
	public uint  pid;
	public uint  plevel;
	public uint  sid;
	public string  sname;
	public ushort  state;
	public uint 	areaId;
	public string  areaName;

	public string GetServerName()
	{
		string branchName;
		if (Application.platform == RuntimePlatform.Android)
		{
			branchName = TableManager.LangTable.GetLang(LangKey.UILogin_android);
		}
		else
		{
			branchName = TableManager.LangTable.GetLang(LangKey.UILogin_IOS);
		}
		// Example: sid 3 with name X gives "[<branch label> 3] X", where the label is the Android
		// text on Android and the iOS text everywhere else.
		return "["+branchName+" "+sid+"] "+sname;
	}

	public string GetStatusStr()
	{
		// States 0 and 1 have their own texts, while 2 and any other value show the hot text.
		// GetStatusColor maps the same way to gray, green and red.
		if (state == 0)
		{
			return TableManager.LangTable.GetLang(LangKey.UILogin_offLine);
		}
		else if (state == 1)
		{
			return TableManager.LangTable.GetLang(LangKey.UILogin_recommond);
		}
		else if (state == 2)
		{
			return TableManager.LangTable.GetLang(LangKey.UILogin_hot);
		}
		return TableManager.LangTable.GetLang(LangKey.UILogin_hot);
	}

	public string GetPlayerLevel()
	{
		return "LV."+plevel;
	}

	public  Color GetStatusColor()
	{
		if (state == 0)
		{
			return Color.gray;
		}
		else if (state == 1)
		{
			return Color.green;
		}
		else if (state == 2)
		{
			return Color.red;
		}
		return Color.red;
	}
}

/// <summary>
/// 登陆界面
/// </summary>
public class UILogin : UIWindow
{
	public static UILogin Instance = null;
	public UILabel LastServer;
	private UISprite EnterSprite;
	private GameObject RenEffect; 
	private GameObject Light1;
	private GameObject Light2;
	private List<GameObject> cloudList = new List<GameObject>();
	private Coroutine co1;
	private Coroutine co2;

	/// <summary>
	/// Cached waits that PlayLight reuses on every loop.
	/// </summary>
	private WaitForSeconds c = new WaitForSeconds(0.1f);
	private WaitForSeconds l = new WaitForSeconds(0.9f);

	/// <summary>
	/// Blocks repeated enter presses until a reply unlocks the button.
	/// </summary>
	private bool isEnabled = true;

	public UILogin()
	{
		WindowLayer = UIManager.LayerID.main;
	}

	public static void Cleanup()
	{
		if ( Instance != null )
		{
			Instance.Destroy( true,true );
			Instance = null;
		}
	}
	
	public static UILogin LoadSelf()
	{
		if ( Instance == null ) 
		{
			Instance = UIManager.Singleton.LoadUI<UILogin>( "Prefabs/UI/UILogin.prefab" ,false,false);
		}
		return Instance;
	}

	public override void OnInit()
	{
		// Expects thirty children named Cloud1 to Cloud30; only the first starts visible.
		for (int j = 1; j <= 30; j++)
		{
			GameObject cloud = FindChild("Cloud"+j);
			cloudList.Add(cloud);
			if (j == 1)
			{
				cloud.SetActive(true);
			}
			else
			{
				cloud.SetActive(false);
			}
		}

		RenEffect = FindChild ("RenEffect");
		RenEffect.SetActive (false);
		Light1 = FindChild("Light1");
		Light1.SetActive (false);
		Light2 = FindChild ("Light2");
		Light2.SetActive (false);

		LastServer = FindChildComponent<UILabel>("LastServer");
		EnterSprite = FindChildComponent<UISprite>("EnterGame");

		FindChildComponent<UILabel>("EnterLabel").text = TableManager.LangTable.GetLang(LangKey.UILogin_Enter);

		SoundManage.Instance.PlayBGSound("Audio/denglu.mp3");

		// Both animations run on MainGame, so OnDestroy must stop them.
		co1 = MainGame.Singleton.StartCoroutine(PlayCloud());
		co2 = MainGame.Singleton.StartCoroutine(PlayLight());
		m_autoDestroyTexture = true;
	}

	private IEnumerator PlayCloud()
	{
		GameObject last = cloudList[0];
		while (true)
		{
			int index = 0;
			int max = 28;
			// index is pre-incremented, so each pass shows cloudList[1] to cloudList[29]; Cloud1
			// appears only before the first pass. Each cloud overlaps the previous one for 2
			// frames and then holds for 20 more, 22 frames per step.
			while (index <= max)
			{
				GameObject cur = cloudList[++index];
				cur.SetActive(true);
				yield return null;
				yield return null;
				if(last != null)
				{
					last.SetActive(false);
				}
				last = cur;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
				yield return null;
			}
		}
	}

	private IEnumerator PlayLight()
	{
		while (true)
		{
			// Each cycle waits 0.1 s, flashes Light1 and the effect for 3 frames, waits 0.9 s,
			// flashes Light2 and the effect for 3 frames, then waits 0.9 s before repeating.
			yield return c;
			Light1.SetActive(true);
			Light2.SetActive(false);
			RenEffect.SetActive(true);
			yield return null;
			yield return null;
			yield return null;
			RenEffect.SetActive(false);
			Light1.SetActive(false);

			yield return l;
			Light1.SetActive(false);
			Light2.SetActive(true);
			RenEffect.SetActive(true);
			yield return null;
			yield return null;
			yield return null;
			RenEffect.SetActive(false);
			Light2.SetActive(false);

			yield return l;
		}
	}

	public void RefreshServer()
	{
		LastServer.text = StateLogin.Instance.curLoginPlayer.GetServerName();
		LastServer.color = StateLogin.Instance.curLoginPlayer.GetStatusColor();
	}
	
	public override void AttachEvent()
	{
		base.AttachEvent();
		AddChildMouseClickEvent("ChangeServer", OnClickChangeServer);
		AddChildMouseClickEvent("EnterGame",OnClickEnterGame);
		AddChildMouseClickEvent("KeFu",OnKeFu);
		AddPropChangedNotify((int)PropertyName.SERVER_RESPONSE, OnPropertyChanged);
	}
	
	private void OnPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
	{
		switch (eventType)
		{
			case NetworkConfig.Msg_G_SelectGameServerReply:
			{
				MsgL.SelectGameServerReply msgReply = (MsgL.SelectGameServerReply)eventObj;
				if (msgReply.RetCode == 0)
				{
					// Saves the server for the next launch, then replaces the connection with the
					// game server's address and port and logs in with the returned player id and
					// token.
					PlayerPrefs.SetInt("LastServerId", (int)StateLogin.Instance.curLoginPlayer.sid);			
					ClientNet.userid = msgReply.PlayerID ;
					ClientNet.usertoken = msgReply.PlayerToken;
					NetworkConfig.tcpIpAddress = msgReply.ServerAddress;
					NetworkConfig.ipPort = msgReply.ServerPort;

	                AG_TcpManager.Singleton.DisClient();
	                AG_TcpManager.Singleton.StartClientAndSendLogin(true);
				}
				else
				{
					isEnabled = true;
					EnterSprite.color = new Color(1f,1f,1f,1f);
					UICWaiting.HideWaiting();
					Debug.LogError("SelectGameServerReply ErrorCode: " + msgReply.RetCode);
				}
				break;
			}
			case NetworkConfig.Msg_G_LoginPlayerReply:
			{
				Msg.LoginReply msgReply = (Msg.LoginReply)eventObj;
				if (msgReply.RetCode == 0)
				{
					Debug.Log("Enter GameServer Success...");
					AG_TcpManager.Singleton.SendGetPlayerInfo( ClientNet.userid );
				}
				else
				{
					isEnabled = true;
					EnterSprite.color = new Color(1f, 1f, 1f, 1f);
					UICWaiting.HideWaiting();
					Debug.LogError("Enter GameServer Failed ErrorCode: " + msgReply.RetCode);
				}
				break;
			}
			case NetworkConfig.Msg_G_GetPlayerInfoReply:
			{
				Msg.GetPlayerInfoReply msgReply = (Msg.GetPlayerInfoReply)eventObj;
				
				// The overlay is hidden before the result is checked, so every code ends the wait,
				// and the button is unlocked after the switch for any code.
				UICWaiting.HideWaiting();
				
				if (msgReply.RetCode == 0)
				{
					Msg.PlayerInfo playerInfo = msgReply.Player.Value;
					PropStatic.UpdateUserInfo(ref playerInfo);

					//判断是否转场
					if (MainGame.Singleton.CurrentState != StateGame.Instance)
					{	
						MainGame.Singleton.TranslateTo(StateGame.Instance);
					}
				}
				else if (msgReply.RetCode == 257)
				{
					Cleanup();
					UILoginCreate.LoadSelf().ShowWindow();
				}
				else if (msgReply.RetCode == 17)
				{
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(967),1.5f,true);
				}
				else
				{
					Debug.LogError("Msg_G_GetPlayerInfoReply ErrorCode: " + msgReply.RetCode);
				}
				isEnabled = true;
				EnterSprite.color = new Color(1f,1f,1f,1f);
				break;
			}
		}
	}

	/// <summary>
	/// 切换服务器
	/// </summary>
	public void OnClickChangeServer(object sender, EventArgs e)
	{
		UILoginSelect.LoadSelf().ShowWindow();
	}
	
	/// <summary>
	/// 进入游戏
	/// </summary>
	public void OnClickEnterGame(object sender, EventArgs e)
	{
		// The darkened button marks the request as in progress until a reply turns it white again.
		if(!isEnabled) return;
		isEnabled = false;
		EnterSprite.color = new Color(0f,0f,0f,1f);
		UICWaiting.ShowWaiting();
		AG_TcpManager.Singleton.SendSelectGameServer(StateLogin.Instance.curLoginPlayer.sid);
	}

	public void OnKeFu(object sender, EventArgs e)
	{
		UISettingKeFu.LoadSelf().ShowWindow();

	}

	public override void OnDestroy()
	{
		// These coroutines run on MainGame rather than on this window, so they are stopped here to
		// keep them from touching destroyed objects.
		if (co1 != null)
		{
			MainGame.Singleton.StopCoroutine(co1);
			co1 = null;
		}

		if (co2 != null)
		{
			MainGame.Singleton.StopCoroutine(co2);
			co2 = null;
		}

		if ( Instance == this ) 
		{
			Instance = null;
		}
	}
}
