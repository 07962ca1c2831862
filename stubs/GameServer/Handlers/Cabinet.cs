// Stand-in for the game's game server: the cabinet (NeiGe) events, the academy's study teams (society)
// and the palace (see Server.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        public const uint NOT_IN_TEAM = 800, SCORE_NOT_ENOUGH = 787;
        /// <summary>Cabinet.txt CabinetLv of each event: the token it costs is item 230 + level.</summary>
        static readonly Dictionary<ushort, int> CabinetLevels = new Dictionary<ushort, int> { { 1, 1 }, { 2, 2 } };

        // ---- cabinet ----

        /// <summary>CabinetGetInfo 0x0BA0: today's events (sent count, whether the player sent), the heroes
        /// not yet sent, and when the round closes.</summary>
        [Request(0x0BA0)]
        byte[] CabinetGetInfo(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<CabinetEventInfo>[] events = p.CabinetParticipants.Select(e => CabinetEventInfo.CreateCabinetEventInfo(fbb, e.Key,
                (ushort)e.Value.Count, (ushort)(p.CabinetSended.Contains(e.Key) ? 1 : 0))).ToArray();
            VectorOffset ev = CabinetGetInfoReply.CreateCabinetEventVector(fbb, events);
            VectorOffset heros = CabinetGetInfoReply.CreateAvailableHerosVector(fbb, p.Heroes.Select(h => h.HeroID).Where(h => !p.CabinetHeroesSent.Contains(h)).ToArray());
            return Finish(fbb, CabinetGetInfoReply.CreateCabinetGetInfoReply(fbb, 0, Now() + 7200, ev, p.CabinetStatus, heros));
        }

        /// <summary>CabinetGetEventInfo 0x0BA1 {EventID}: the event's chairman and who has sent heroes.</summary>
        [Request(0x0BA1)]
        byte[] CabinetGetEventInfo(ByteBuffer bb, PlayerState p)
        {
            ushort id = GameServer_Player_Messages.CabinetGetEventInfo.GetRootAsCabinetGetEventInfo(bb).EventID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            List<string> names;
            if (!p.CabinetParticipants.TryGetValue(id, out names))
                return Finish(fbb, CabinetGetEventInfoReply.CreateCabinetGetEventInfoReply(fbb, RetCode: USER_NOT_EXIST));
            StringOffset[] list = names.Select(n => fbb.CreateString(n)).ToArray();
            VectorOffset participants = CabinetGetEventInfoReply.CreateParticipantVector(fbb, list);
            Offset<CabinetEventChairmanInfo> chairman = default(Offset<CabinetEventChairmanInfo>);
            if (names.Count > 0)
                chairman = CabinetEventChairmanInfo.CreateCabinetEventChairmanInfo(fbb, fbb.CreateString(names[0]),
                    names[0] == p.Nickname ? p.PlayerID : p.RivalID, fbb.CreateString(p.ServerName), p.ServerID);
            return Finish(fbb, CabinetGetEventInfoReply.CreateCabinetGetEventInfoReply(fbb, 0, chairman, id, participants));
        }

        /// <summary>CabinetSendHero 0x0BA2 {EventID, Heros}: sends up to five heroes for one token of the
        /// event's level (items 231-233); 774 without it. The reply gives the token's new count.</summary>
        [Request(0x0BA2)]
        byte[] CabinetSendHero(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.CabinetSendHero.GetRootAsCabinetSendHero(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            int lv;
            if (!CabinetLevels.TryGetValue(req.EventID, out lv) || req.HerosLength == 0 || p.CabinetSended.Contains(req.EventID))
                return Finish(fbb, CabinetSendHeroReply.CreateCabinetSendHeroReply(fbb, RetCode: USER_NOT_EXIST, EventID: req.EventID));
            uint token = (uint)(230 + lv);
            ulong have;
            p.Items.TryGetValue(token, out have);
            if (have < 1)
                return Finish(fbb, CabinetSendHeroReply.CreateCabinetSendHeroReply(fbb, RetCode: ITEM_NOT_ENOUGH, EventID: req.EventID));
            ulong left = YmAddItem(p, token, -1);
            for (int i = 0; i < req.HerosLength; i++)
                p.CabinetHeroesSent.Add(req.Heros(i));
            p.CabinetSended.Add(req.EventID);
            p.CabinetParticipants[req.EventID].Add(p.Nickname);
            return Finish(fbb, CabinetSendHeroReply.CreateCabinetSendHeroReply(fbb, 0, ItemInfo.CreateItemInfo(fbb, token, left), req.EventID));
        }

        // ---- academy (society) ----

        /// <summary>The seats (Pos 1..3, as the client counts them) of the team a chairman leads: the rival's
        /// (with its guest, while not ousted) or the player's own.</summary>
        static List<SocietySeat> SocietySeatsOf(PlayerState p, uint chairman)
        {
            if (chairman == p.PlayerID)
                return p.SocietySeats;
            var seats = new List<SocietySeat>(p.SocietyRivalGuests);
            if (p.SocietyTeam == p.RivalID)
                seats.AddRange(p.SocietySeats);
            return seats;
        }

        static Offset<SocietyTeamDetailInfo> SocietyDetailOf(FlatBufferBuilder fbb, PlayerState p, uint chairman)
        {
            List<SocietySeat> seats = SocietySeatsOf(p, chairman);
            var players = new List<Offset<SocietyTeamPlayerInfo>>();
            for (ushort pos = 1; pos <= 3; pos++)
            {
                SocietySeat s = seats.FirstOrDefault(x => x.Pos == pos);
                players.Add(s == null ? SocietyTeamPlayerInfo.CreateSocietyTeamPlayerInfo(fbb)
                    : SocietyTeamPlayerInfo.CreateSocietyTeamPlayerInfo(fbb, fbb.CreateString(s.PlayerID == p.PlayerID ? p.Avatar : ""), s.Level,
                        fbb.CreateString(s.Nickname), s.PlayerID, 0, s.Score, 0, s.PlayerID == p.PlayerID ? p.SocietyProtection : 0));
            }
            bool mine = chairman == p.PlayerID;
            Offset<SocietyTeamPlayerInfo> chair = SocietyTeamPlayerInfo.CreateSocietyTeamPlayerInfo(fbb, fbb.CreateString(mine ? p.Avatar : ""),
                mine ? p.Level : (ushort)3, fbb.CreateString(mine ? p.Nickname : p.RivalName), chairman, 0, mine ? p.SocietyScore : 40, 2500, 0);
            VectorOffset part = SocietyTeamDetailInfo.CreateParticipantVector(fbb, players.ToArray());
            VectorOffset log = SocietyTeamDetailInfo.CreateLogVector(fbb, new Offset<SocietyLogInfo>[0]);
            ulong until = mine ? p.SocietyAvailableTime : Now() + 7200;
            return SocietyTeamDetailInfo.CreateSocietyTeamDetailInfo(fbb, until, chair, log, part);
        }

        static Offset<SocietyTeamBriefInfo> SocietyBriefOf(FlatBufferBuilder fbb, PlayerState p, uint chairman)
        {
            bool mine = chairman == p.PlayerID;
            List<SocietySeat> seats = SocietySeatsOf(p, chairman);
            uint[] members = Enumerable.Range(1, 3).Select(i => seats.Any(s => s.Pos == i) ? 1u : 0u).ToArray();
            VectorOffset m = SocietyTeamBriefInfo.CreateMembersVector(fbb, members);
            return SocietyTeamBriefInfo.CreateSocietyTeamBriefInfo(fbb, mine ? p.SocietyAvailableTime : Now() + 7200, chairman,
                fbb.CreateString(mine ? p.Nickname : p.RivalName), mine ? p.Level : (ushort)3, m);
        }

        /// <summary>SocietyGetInfo 0x0BC0: the chairman of the player's team, 0 when in none.</summary>
        [Request(0x0BC0)]
        byte[] SocietyGetInfo(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(32);
            return Finish(fbb, SocietyGetInfoReply.CreateSocietyGetInfoReply(fbb, 0, p.SocietyTeam));
        }

        /// <summary>SocietyGetList 0x0BC1: the teams open (the rival's, and the player's own once made); the player
        /// has no wait before opening one (AvailableTime 0).</summary>
        [Request(0x0BC1)]
        byte[] SocietyGetList(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            var teams = new List<Offset<SocietyTeamBriefInfo>> { SocietyBriefOf(fbb, p, p.RivalID) };
            if (p.SocietyTeam == p.PlayerID)
                teams.Add(SocietyBriefOf(fbb, p, p.PlayerID));
            VectorOffset v = SocietyGetListReply.CreateTeamsVector(fbb, teams.ToArray());
            return Finish(fbb, SocietyGetListReply.CreateSocietyGetListReply(fbb, 0, 0, v));
        }

        /// <summary>SocietyGetTeamInfo 0x0BC2 {PlayerID}: one team in full; 257 for a chairman with no team.</summary>
        [Request(0x0BC2)]
        byte[] SocietyGetTeamInfo(ByteBuffer bb, PlayerState p)
        {
            uint chairman = GameServer_Player_Messages.SocietyGetTeamInfo.GetRootAsSocietyGetTeamInfo(bb).PlayerID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            if (chairman != p.RivalID && !(chairman == p.PlayerID && p.SocietyTeam == p.PlayerID))
                return Finish(fbb, SocietyGetTeamInfoReply.CreateSocietyGetTeamInfoReply(fbb, USER_NOT_EXIST));
            return Finish(fbb, SocietyGetTeamInfoReply.CreateSocietyGetTeamInfoReply(fbb, 0, SocietyDetailOf(fbb, p, chairman)));
        }

        /// <summary>SocietyCreateTeam 0x0BC3: the player founds a team for one item 221 (774 without it); it
        /// studies for two hours.</summary>
        [Request(0x0BC3)]
        byte[] SocietyCreateTeam(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            ulong have;
            p.Items.TryGetValue(221, out have);
            if (have < 1)
                return Finish(fbb, SocietyCreateTeamReply.CreateSocietyCreateTeamReply(fbb, ITEM_NOT_ENOUGH));
            ulong left = YmAddItem(p, 221, -1);
            p.SocietyTeam = p.PlayerID;
            p.SocietySeats = new List<SocietySeat>();
            p.SocietyAvailableTime = Now() + 7200;
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, 221, left);
            return Finish(fbb, SocietyCreateTeamReply.CreateSocietyCreateTeamReply(fbb, 0, item, SocietyDetailOf(fbb, p, p.PlayerID)));
        }

        /// <summary>SocietyFindTeam 0x0BC4 {PlayerID}: the team that player leads; 257 when none.</summary>
        [Request(0x0BC4)]
        byte[] SocietyFindTeam(ByteBuffer bb, PlayerState p)
        {
            uint chairman = GameServer_Player_Messages.SocietyFindTeam.GetRootAsSocietyFindTeam(bb).PlayerID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            if (chairman != p.RivalID && !(chairman == p.PlayerID && p.SocietyTeam == p.PlayerID))
                return Finish(fbb, SocietyFindTeamReply.CreateSocietyFindTeamReply(fbb, USER_NOT_EXIST));
            return Finish(fbb, SocietyFindTeamReply.CreateSocietyFindTeamReply(fbb, 0, SocietyBriefOf(fbb, p, chairman)));
        }

        /// <summary>SocietyJoinTeam 0x0BC5 {PlayerID, Pos}: the player takes a free seat of that team (Status 0,
        /// join_suc), or challenges the one sitting there: a higher study score ousts them (1, fit_suc), else
        /// the player stays out (2, fit_fail).</summary>
        [Request(0x0BC5)]
        byte[] SocietyJoinTeam(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.SocietyJoinTeam.GetRootAsSocietyJoinTeam(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            if (req.PlayerID != p.RivalID && req.PlayerID != p.PlayerID)
                return Finish(fbb, SocietyJoinTeamReply.CreateSocietyJoinTeamReply(fbb, USER_NOT_EXIST));
            ushort status = 0;
            SocietySeat guest = req.PlayerID == p.RivalID ? p.SocietyRivalGuests.FirstOrDefault(s => s.Pos == req.Pos) : null;
            if (guest != null)
            {
                status = (ushort)(p.SocietyScore > guest.Score ? 1 : 2);
                if (status == 1)
                    p.SocietyRivalGuests.Remove(guest);
            }
            if (status != 2 && SocietySeatsOf(p, req.PlayerID).All(s => s.Pos != req.Pos))
            {
                p.SocietySeats.RemoveAll(s => s.PlayerID == p.PlayerID);
                p.SocietySeats.Add(new SocietySeat { Pos = req.Pos, PlayerID = p.PlayerID, Nickname = p.Nickname, Level = p.Level, Score = p.SocietyScore });
                if (req.PlayerID != p.PlayerID)
                    p.SocietyTeam = req.PlayerID;
            }
            return Finish(fbb, SocietyJoinTeamReply.CreateSocietyJoinTeamReply(fbb, 0, status, SocietyDetailOf(fbb, p, req.PlayerID)));
        }

        /// <summary>SocietyProtect 0x0BC6: protects the player's seat to the team's end for one item 222; 800
        /// outside a team, 774 without the item.</summary>
        [Request(0x0BC6)]
        byte[] SocietyProtect(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            if (p.SocietyTeam == 0)
                return Finish(fbb, SocietyProtectReply.CreateSocietyProtectReply(fbb, NOT_IN_TEAM));
            ulong have;
            p.Items.TryGetValue(222, out have);
            if (have < 1)
                return Finish(fbb, SocietyProtectReply.CreateSocietyProtectReply(fbb, ITEM_NOT_ENOUGH));
            ulong left = YmAddItem(p, 222, -1);
            p.SocietyProtection = p.SocietyTeam == p.PlayerID ? p.SocietyAvailableTime : Now() + 7200;
            Offset<SocietyTeamDetailInfo> team = SocietyDetailOf(fbb, p, p.SocietyTeam);
            return Finish(fbb, SocietyProtectReply.CreateSocietyProtectReply(fbb, 0, team, ItemInfo.CreateItemInfo(fbb, 222, left)));
        }

        /// <summary>SocietyGetQuaAddtionLevel 0x0BC7: the level of the study bonus and the study score.</summary>
        [Request(0x0BC7)]
        byte[] SocietyGetQuaAddtionLevel(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(32);
            return Finish(fbb, SocietyGetQuaAddtionLevelReply.CreateSocietyGetQuaAddtionLevelReply(fbb, 0, p.SocietyQuaLevel, p.SocietyScore));
        }

        /// <summary>SocietyQuaAddtionUpgrade 0x0BC8: the next University.txt row for its Consume of study score
        /// (100 for row 1; 787 when short); the heroes and the player come back with it.</summary>
        [Request(0x0BC8)]
        byte[] SocietyQuaAddtionUpgrade(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            const ulong consume = 100;
            if (p.SocietyScore < consume)
                return Finish(fbb, SocietyQuaAddtionUpgradeReply.CreateSocietyQuaAddtionUpgradeReply(fbb, SCORE_NOT_ENOUGH));
            p.SocietyScore -= consume;
            p.SocietyQuaLevel++;
            VectorOffset heros = SocietyQuaAddtionUpgradeReply.CreateHerosVector(fbb, p.Heroes.Select(h => HeroInfoOf(fbb, h)).ToArray());
            Offset<PlayerInfo> player = PlayerInfoOf(fbb, p);
            return Finish(fbb, SocietyQuaAddtionUpgradeReply.CreateSocietyQuaAddtionUpgradeReply(fbb, 0, heros, p.SocietyQuaLevel, player, p.SocietyScore));
        }

        // ---- palace ----

        /// <summary>PalaceGetList 0x0B80 {RoomID}: the holders of that hall (the rival, and the player when holding
        /// the hall's title: 20000 + the room's last digits, 1 and 2 swapped, as the client maps them), and whether
        /// the player has worshipped today.</summary>
        [Request(0x0B80)]
        byte[] PalaceGetList(ByteBuffer bb, PlayerState p)
        {
            uint room = GameServer_Player_Messages.PalaceGetList.GetRootAsPalaceGetList(bb).RoomID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            var players = new List<Offset<PalacePlayerInfo>>
            {
                PalacePlayerInfo.CreatePalacePlayerInfo(fbb, p.ServerID, fbb.CreateString(p.ServerName), p.RivalID, fbb.CreateString(p.RivalName), fbb.CreateString(""), 1),
            };
            if (p.Title != 0 && p.Title == (room % 1000 == 1 ? 20002 : room % 1000 == 2 ? 20001 : 20000 + room % 1000))
                players.Add(PalacePlayerInfo.CreatePalacePlayerInfo(fbb, p.ServerID, fbb.CreateString(p.ServerName), p.PlayerID,
                    fbb.CreateString(p.Nickname), fbb.CreateString(p.Avatar), (uint)p.PalaceWorships));
            VectorOffset v = PalaceGetListReply.CreatePlayerVector(fbb, players.ToArray());
            return Finish(fbb, PalaceGetListReply.CreatePalaceGetListReply(fbb, 0, p.PalaceWorshipped, v));
        }

        /// <summary>PalaceWorship 0x0B81 {ServerID, PlayerID}: once a day, 10 diamonds; 796 when done today.</summary>
        [Request(0x0B81)]
        byte[] PalaceWorship(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.PalaceWorship.GetRootAsPalaceWorship(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(32);
            if (p.PalaceWorshipped != 0)
                return Finish(fbb, PalaceWorshipReply.CreatePalaceWorshipReply(fbb, 796));
            p.PalaceWorshipped = 1;
            p.Count(28, 1);
            if (req.PlayerID == p.PlayerID)
                p.PalaceWorships++;
            YmAddItem(p, 4, 10);
            return Finish(fbb, PalaceWorshipReply.CreatePalaceWorshipReply(fbb, 0, 10));
        }
    }
}
