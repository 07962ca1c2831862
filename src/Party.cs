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

/// <summary>The player's own feast, as PartyGetListReply's Staus: none, running, or ended and awaiting its result.</summary>
public enum EnPartyFinalStatus
{
    NoParties = 0,
    InProgress = 1,
    PendingFinal = 2,
}

/// <summary>The feast kind, as PartyCreateRoom's Type (1 the family feast, 2 the official one).</summary>
public enum EnPartyType
{
    Party1 = 1,
}
