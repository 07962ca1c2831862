/// <summary>
/// RetCodes of the game server's player replies that the client tells apart
/// (GetPlayerInfoReply / CreatePlayerReply, compared as ulong with RetCode).
/// </summary>
public enum ErrorNo
{
    USER_NOT_EXIST = 257,
    USER_ALREADY_EXIST = 258,
    USER_NICKNAME_EXIST = 259,
}
