namespace GameServer_Player_Enums
{

/// Chat channel numbers, as ChatGetHistory, ChatSend and NotifyChat carry them.
public enum ChatChannel : ushort
{
  local = 0,
  guild = 1,
};

}
