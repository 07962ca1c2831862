// Stand-in for the game server's player store (see PlayerState.cs): consorts' energy and exile seats,
// visits, children (baby and adult), marriage offers and in-laws of the one account.
using System.Collections.Generic;

namespace GameServer
{
    public partial class PlayerState
    {
        /// <summary>Energy of the consort visit (ApproachesGirl); AvailableTime = when one point comes back (Unix s).</summary>
        public ushort GirlTimesLimited = 3, GirlTimesAvailable = 3;
        public ulong GirlAvailableTime;
        /// <summary>Exile seat id -> (girl id, exile time); girl 0 = empty seat.</summary>
        public SortedDictionary<ulong, ulong[]> GirlExileSeats = new SortedDictionary<ulong, ulong[]> { { 1, new ulong[] { 0, 0 } }, { 2, new ulong[] { 0, 0 } } };
        public ushort GirlExileAddCost = 100;
        /// <summary>Diamonds to recall a consort from exile.</summary>
        public ulong GirlRecallCost = 50;

        // visits (XunFang): energy, luck and its raise costs (silver, food, diamonds), encounters so far,
        // a girl's attraction growing until she joins (>= 10000)
        public ushort VisitTimesLimited = 3, VisitTimesAvailable = 3;
        public ulong VisitAvailableTime;
        public ushort Luck = 50;
        public ulong[] LuckCost = { 1000, 1000, 20 };
        public int Visits;
        public Dictionary<uint, uint> GirlAttract = new Dictionary<uint, uint>();

        // children: seats, the seat price, babies and adults (one list; Adult tells them apart)
        public ushort ChildSeatLimit = 2;
        public ushort ChildAddCost = 100;
        public ulong ChildRenameCost = 20;
        public ulong NextChildID = 1;
        public List<ChildState> Children = new List<ChildState>();
        /// <summary>Consort visits so far; every second one brings a child while a seat is free.</summary>
        public int Approaches;

        // marriage: the other families' children on offer, and weddings not yet shown
        public List<ChildState> Offers = new List<ChildState>();
        public List<ulong> WeddingsToShow = new List<ulong>();

        // in-laws (the families married into), their visit requests and letters
        public List<RelationState> Relations = new List<RelationState>();
        public List<RelationMailState> RelationMails = new List<RelationMailState>();
        public ulong NextMailID = 1;
    }

    public class ChildState
    {
        public ulong ChildID;
        public uint GirlID;
        public string Name;
        public ushort Sex;
        public uint Attack = 10, Intelligence = 10, Policy = 10, Charm = 10;
        public ushort Level = 1, LevelLimit = 10;
        public ulong Exp;
        public ushort TimesLimited = 3, TimesAvailable = 3;
        public ulong AvailableTime;
        public ushort Visit;
        public ulong LastVisit;
        // adult (after the exam): marriage status (CStatus: 0 none, 1 proposed, 2 matched, 3 married)
        public bool Adult;
        public ushort Status;
        public ulong ProposalTime, WeddedTime;
        public ChildState Spouse;
        public uint FatherID;
        public string FatherName = "";
        public uint Total { get { return Attack + Intelligence + Policy + Charm; } }
    }

    public class RelationState
    {
        public uint PlayerID;
        public string Nickname = "";
        public ushort WeddedTime = 10;
        public uint RelationValue = 10;
        /// <summary>Own daughter sent to study at this in-law's (0 = none) and when she comes back.</summary>
        public ulong VisitChildID;
        public ushort VisitStatus;
        public ulong ValidTime;
        public uint Attack = 100, Intelligence = 100, Policy = 100, Charm = 100;
        /// <summary>Their child visiting us, waiting for a consort to receive it (0 = none).</summary>
        public ulong VisitingChildID;
        public string VisitingChildName = "";
        public ushort VisitingChildSex = 1, VisitingChildLevel = 5, VisitingChildLevelLimit = 1;
    }

    public class RelationMailState
    {
        public ulong MailID;
        /// <summary>The in-law the letter is exchanged with.</summary>
        public uint RelationID;
        /// <summary>The sender (the player or the in-law).</summary>
        public uint SenderID;
        public string Content = "";
        public ulong MailTime;
    }
}
