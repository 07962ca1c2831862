/*
 * Shows chat lines and player event hints that arrive as server replies. The constructor sets
 * object ID 24 and registers OnNetPropertyChanged as a UI receiver. Each reply is cast according
 * to its event type. Channel 0 text goes to the main window's talk label and channel 1 text goes
 * to the alliance main window's label. A new chat line is also appended to the chat window when
 * that window is showing the same channel.
 */
using UnityEngine;


// Mail

public class PropMail:IPropertyObject
{
	
	public PropMail()
	{
	    m_objectID = 24;
	    PropertyNotifyManager.Singleton.RegisterReceiver((int)(PropertyNotifyManager.RecevierType.UI), OnNetPropertyChanged);
	}
	
	void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
	{
		switch( eventType )
		{
		case (int)PropertyNotifyManager.NetEventType.ChatGetHistoryReply:
			{
				var reply = (GameServer_Player_Messages.ChatGetHistoryReply)eventObj;
				if(reply.RetCode == 0)
				{
					if(reply.Channel == 0)
					{
						// The loop reads every entry but writes only the last one to the label, so
						// an empty history leaves the label as it was.
						for ( int i=0; i<reply.ChatLength; i++ )
						{
							GameServer_Player_Messages.ChatInfo info = reply.Chat(i).Value;
							if(i == reply.ChatLength-1)
								UIMain.GetInstance().TalkLabel.text = "[ffb844]" + info.NickName + "[-]: [fef3bb]" + info.ChatText + "[-]";
						}
					}
					else if(reply.Channel == 1 && UI_AllianceMain.GetInstance() != null)
					{
						// Channel 1 history is used only while the alliance main window exists;
						// otherwise the reply is dropped.
						for ( int i=0; i<reply.ChatLength; i++ )
						{
							GameServer_Player_Messages.ChatInfo info = reply.Chat(i).Value;
							if(i == reply.ChatLength-1)
								UI_AllianceMain.GetInstance().TalkLabel.text = "[ffb844]" + info.NickName + "[-]: [fef3bb]" + info.ChatText + "[-]";
						}
					}
				}
				else
					Debug.LogError("ChatGetHistoryRepl Error: " + reply.RetCode);
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.NotifyChat:
			{
				var notify = (GameServer_Player_Messages.NotifyChat)eventObj;
				if(notify.Channel == 0)
				{
					GameServer_Player_Messages.ChatInfo info = notify.Chat.Value;
					UIMain.GetInstance().TalkLabel.text = "[ffb844]" + info.NickName + "[-]: [fef3bb]" + info.ChatText + "[-]";
					// The chat window gets the line only when it is open on the same channel as
					// the message.
					if(UI_Chat.GetInstance() != null && UI_Chat.GetInstance().channel == 0)
					{
						UI_Chat.GetInstance().AddChat(ref info);
					}
				}
				else if(notify.Channel == 1)
				{
					GameServer_Player_Messages.ChatInfo info = notify.Chat.Value;
					// Unlike channel 0, the alliance label is written only when that window
					// exists, but the chat window may still receive the line.
					if(UI_AllianceMain.GetInstance() != null)
						UI_AllianceMain.GetInstance().TalkLabel.text = "[ffb844]" + info.NickName + "[-]: [fef3bb]" + info.ChatText + "[-]";
					if(UI_Chat.GetInstance() != null && UI_Chat.GetInstance().channel == 1)
					{
						UI_Chat.GetInstance().AddChat(ref info);
					}
				}
				break;
			}
		case (int)PropertyNotifyManager.NetEventType.GetEventHintReply:
			{
				var reply = (GameServer_Player_Messages.GetEventHintReply)eventObj;
				// A successful hint reply is handed whole to the main window; errors are only
				// logged.
				if(reply.RetCode == 0)
					UIMain.GetInstance().RefreshPlayerUI(ref reply);
				else
					Debug.LogError("GetEventHintReply ErrorCode: " + reply.RetCode);
				break;
			}
		default:
			break;
		}
	}
	
	/// <summary>
	/// Raises a change notification through the base NotifyChanged with event 0 and the fixed value
	/// 123.
	/// </summary>
	public void RefreshRedPoint()
	{
		int val = 123;
		NotifyChanged(0, val);
	}

}
