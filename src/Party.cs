using System.Collections.Generic;
using GameServer_Player_Messages;

/// <summary>
/// Party event data: score, status, the player's own room, the room list and the heroes that can be
/// used.
/// </summary>
public class Party
{
		public ulong Score;
		public ushort Staus;
		public PartyRoomDetailInfo MyPartyRoom = new PartyRoomDetailInfo();
		public List<PartyRoomBriefInfo> PartyRoom = new List<PartyRoomBriefInfo>();
		public List<uint> AvailableHeros = new List<uint>();
}
