// Stand-in for the game's game server: the feasts (party) and the feast exchange shop (see Server.cs).
// The rival always holds a family feast the player can sit at; the player can hold one of their own.
using System;
using System.Collections.Generic;
using System.Linq;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        public const uint DIAMOND_NOT_ENOUGH = 775, ROOM_NOT_FOUND = 816, ROOM_FULL = 817;
        /// <summary>Feast shop of EnShopType.YanHui (= Party) and its score (ScoreEvent.PARTY_SCORE).</summary>
        public const ushort PartyShopType = 2, PartyScoreID = 1;
        const ulong PartyJoinCost = 10;
        const ushort PartyJoinScore = 10;

        /// <summary>The rival's feast: seats 1..10, seat 1 taken by the rival's own guest.</summary>
        static List<PartyGuest> RivalGuests(PlayerState p)
        {
            var guests = new List<PartyGuest> { new PartyGuest { PlayerID = p.RivalID, Nickname = p.RivalName, Pos = 1, HeroID = 2, Attrib = 40 } };
            guests.AddRange(p.PartyGuestsAtRival);
            return guests;
        }

        static Offset<PartyRoomDetailInfo> PartyRoomOf(FlatBufferBuilder fbb, PlayerState p, uint host)
        {
            bool mine = host == p.PlayerID;
            List<PartyGuest> guests = mine ? p.PartyGuests : RivalGuests(p);
            Offset<PartyGuestInfo>[] g = guests.Select((x, i) => PartyGuestInfo.CreatePartyGuestInfo(fbb, fbb.CreateString(x.Nickname), x.PlayerID,
                fbb.CreateString(""), x.Pos, (ushort)(i + 1), x.HeroID, x.Attrib)).ToArray();
            VectorOffset gv = PartyRoomDetailInfo.CreateGuestsVector(fbb, g);
            ushort type = mine ? p.PartyType : (ushort)1;
            ushort maxSeats = (ushort)(type == 2 ? 20 : 10);
            return PartyRoomDetailInfo.CreatePartyRoomDetailInfo(fbb, mine ? p.PartyAvailableTime : Now() + 3600, fbb.CreateString(mine ? p.Avatar : ""),
                mine ? p.Level : (ushort)3, fbb.CreateString(mine ? p.Nickname : p.RivalName), host, 0, type, (ushort)guests.Count, maxSeats,
                (ulong)guests.Sum(x => x.Attrib), gv);
        }

        /// <summary>PartyGetList 0x0BE0: the player's feast (when one runs or awaits its result), the feasts
        /// open, the feast score and the heroes that can sit.</summary>
        [Request(0x0BE0)]
        byte[] PartyGetList(ByteBuffer bb, PlayerState p)
        {
            if (p.PartyStatus == 1 && p.PartyAvailableTime <= Now())
                p.PartyStatus = 2;
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            Offset<PartyRoomDetailInfo> mine = p.PartyStatus > 0 ? PartyRoomOf(fbb, p, p.PlayerID) : default(Offset<PartyRoomDetailInfo>);
            var rooms = new List<Offset<PartyRoomBriefInfo>> { PartyRoomBriefInfo.CreatePartyRoomBriefInfo(fbb, fbb.CreateString(p.RivalName), p.RivalID) };
            VectorOffset rv = PartyGetListReply.CreatePartyRoomVector(fbb, rooms.ToArray());
            uint[] used = p.PartyGuestsAtRival.Select(g => g.HeroID).ToArray();
            VectorOffset hv = PartyGetListReply.CreateAvailableHerosVector(fbb, p.Heroes.Select(h => h.HeroID).Where(h => !used.Contains(h)).ToArray());
            return Finish(fbb, PartyGetListReply.CreatePartyGetListReply(fbb, 0, mine, rv, p.PartyStatus, p.PartyScore, hv));
        }

        /// <summary>PartyGetRoomInfo 0x0BE1 {PlayerID}: one feast in full; 816 when that player holds none.</summary>
        [Request(0x0BE1)]
        byte[] PartyGetRoomInfo(ByteBuffer bb, PlayerState p)
        {
            uint host = GameServer_Player_Messages.PartyGetRoomInfo.GetRootAsPartyGetRoomInfo(bb).PlayerID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            if (host != p.RivalID && !(host == p.PlayerID && p.PartyStatus == 1))
                return Finish(fbb, PartyGetRoomInfoReply.CreatePartyGetRoomInfoReply(fbb, ROOM_NOT_FOUND));
            return Finish(fbb, PartyGetRoomInfoReply.CreatePartyGetRoomInfoReply(fbb, 0, PartyRoomOf(fbb, p, host)));
        }

        /// <summary>PartyFindRoom 0x0BE2 {PlayerID}: the feast that player holds (816 none, 817 full).</summary>
        [Request(0x0BE2)]
        byte[] PartyFindRoom(ByteBuffer bb, PlayerState p)
        {
            uint host = GameServer_Player_Messages.PartyFindRoom.GetRootAsPartyFindRoom(bb).PlayerID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            if (host != p.RivalID && !(host == p.PlayerID && p.PartyStatus == 1))
                return Finish(fbb, PartyFindRoomReply.CreatePartyFindRoomReply(fbb, ROOM_NOT_FOUND));
            bool mine = host == p.PlayerID;
            ushort seats = (ushort)(mine ? p.PartyGuests.Count : RivalGuests(p).Count);
            ushort max = (ushort)(mine && p.PartyType == 2 ? 20 : 10);
            if (seats >= max)
                return Finish(fbb, PartyFindRoomReply.CreatePartyFindRoomReply(fbb, ROOM_FULL));
            return Finish(fbb, PartyFindRoomReply.CreatePartyFindRoomReply(fbb, 0, mine ? p.PartyAvailableTime : Now() + 3600,
                fbb.CreateString(mine ? p.Nickname : p.RivalName), host, seats, max));
        }

        /// <summary>PartyCreateRoom 0x0BE3 {Private, Type}: the player holds a feast for an hour, a family
        /// feast (1) for 100 diamonds, an official one (2) for 500; 775 when short. The reply gives the
        /// diamonds left.</summary>
        [Request(0x0BE3)]
        byte[] PartyCreateRoom(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.PartyCreateRoom.GetRootAsPartyCreateRoom(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            ulong cost = req.Type == 2 ? 500UL : 100UL;
            if (p.PartyStatus == 1)
                return Finish(fbb, PartyCreateRoomReply.CreatePartyCreateRoomReply(fbb, ROOM_FULL));
            if (p.Diamond < cost)
                return Finish(fbb, PartyCreateRoomReply.CreatePartyCreateRoomReply(fbb, DIAMOND_NOT_ENOUGH));
            ulong left = YmAddItem(p, 4, -(long)cost);
            p.PartyStatus = 1;
            p.PartyType = req.Type;
            p.PartyAvailableTime = Now() + 3600;
            p.PartyGuests = new List<PartyGuest>();
            p.PartyRecords.Insert(0, new PartyRecord { PartyType = req.Type, OpenTime = Now() });
            p.Count(20, 1);
            VectorOffset items = PartyCreateRoomReply.CreateItemVector(fbb, new[] { ItemInfo.CreateItemInfo(fbb, 4, left) });
            return Finish(fbb, PartyCreateRoomReply.CreatePartyCreateRoomReply(fbb, 0, items, PartyRoomOf(fbb, p, p.PlayerID)));
        }

        /// <summary>PartyJoinRoom 0x0BE4 {PlayerID, Pos, HeroID}: the player sends a hero to a free seat of the
        /// rival's feast for 10 diamonds and gets 10 feast score; 775 when short, 817 when the seat is taken.</summary>
        [Request(0x0BE4)]
        byte[] PartyJoinRoom(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.PartyJoinRoom.GetRootAsPartyJoinRoom(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            if (req.PlayerID != p.RivalID)
                return Finish(fbb, PartyJoinRoomReply.CreatePartyJoinRoomReply(fbb, ROOM_NOT_FOUND));
            if (RivalGuests(p).Any(g => g.Pos == req.Pos) || req.Pos < 1 || req.Pos > 10)
                return Finish(fbb, PartyJoinRoomReply.CreatePartyJoinRoomReply(fbb, ROOM_FULL));
            if (p.Diamond < PartyJoinCost)
                return Finish(fbb, PartyJoinRoomReply.CreatePartyJoinRoomReply(fbb, DIAMOND_NOT_ENOUGH));
            HeroState hero = p.Heroes.FirstOrDefault(h => h.HeroID == req.HeroID) ?? p.Heroes[0];
            ulong diamond = YmAddItem(p, 4, -(long)PartyJoinCost);
            p.PartyGuestsAtRival.Add(new PartyGuest { PlayerID = p.PlayerID, Nickname = p.Nickname, Pos = req.Pos, HeroID = hero.HeroID,
                Attrib = (uint)(hero.Attack + hero.Intelligence + hero.Policy + hero.Charm) });
            p.PartyScore += PartyJoinScore;
            p.Count(20, 1);
            return Finish(fbb, PartyJoinRoomReply.CreatePartyJoinRoomReply(fbb, 0, diamond, PartyJoinScore, PartyRoomOf(fbb, p, p.RivalID)));
        }

        /// <summary>PartyGetRecord 0x0BE5: the feasts the player has held.</summary>
        [Request(0x0BE5)]
        byte[] PartyGetRecord(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<PartyRecordInfo>[] records = p.PartyRecords.Select(r => PartyRecordInfo.CreatePartyRecordInfo(fbb, r.PartyType, r.OpenTime,
                r.GuestNumber, r.TotalAttrib, r.Score)).ToArray();
            return Finish(fbb, PartyGetRecordReply.CreatePartyGetRecordReply(fbb, 0, PartyGetRecordReply.CreateRecordVector(fbb, records)));
        }

        /// <summary>GetShop 0x0600 {ShopType}: the feast exchange shop (type 2): its stock, prices in feast
        /// score (Currency 1), and the score.</summary>
        byte[] PartyGetShop(ByteBuffer bb, PlayerState p)
        {
            ushort type = GameServer_Player_Messages.GetShop.GetRootAsGetShop(bb).ShopType;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            if (type != PartyShopType)
                return Finish(fbb, GetShopReply.CreateGetShopReply(fbb, USER_NOT_EXIST, ShopType: type));
            Offset<ShopItemInfo>[] items = p.PartyShopStock.Select(s => ShopItemInfo.CreateShopItemInfo(fbb, s.Key, s.Value, p.PartyShopPrice[s.Key], PartyScoreID)).ToArray();
            VectorOffset iv = GetShopReply.CreateShopItemVector(fbb, items);
            VectorOffset sv = GetShopReply.CreateScoreVector(fbb, new[] { ScoreInfo.CreateScoreInfo(fbb, PartyScoreID, p.PartyScore, p.PartyScore) });
            return Finish(fbb, GetShopReply.CreateGetShopReply(fbb, 0, sv, iv, type));
        }

        /// <summary>PurchaseItem 0x0601 {ShopType 2, ShopID}: one Shop.txt bundle for its price in feast score;
        /// the reply's items are the bought item's new count, then the score left (as the feast shop reads
        /// them; the score goes as resource 5, Honor, which the client keeps nowhere else). 805 when the score
        /// is short, 801 when sold out.</summary>
        byte[] PartyPurchaseItem(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.PurchaseItem.GetRootAsPurchaseItem(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            int stock;
            if (req.ShopType != PartyShopType || !p.PartyShopStock.TryGetValue(req.ShopID, out stock))
                return Finish(fbb, PurchaseItemReply.CreatePurchaseItemReply(fbb, USER_NOT_EXIST, req.ShopType));
            if (stock == 0)
                return Finish(fbb, PurchaseItemReply.CreatePurchaseItemReply(fbb, 801, req.ShopType));
            uint price = p.PartyShopPrice[req.ShopID];
            if (p.PartyScore < price)
                return Finish(fbb, PurchaseItemReply.CreatePurchaseItemReply(fbb, 805, req.ShopType));
            // Shop.txt: id -> (item, bundle)
            var shop = new Dictionary<uint, Tuple<uint, long>> { { 1, Tuple.Create(52u, 1L) }, { 2, Tuple.Create(27u, 5L) }, { 3, Tuple.Create(222u, 1L) }, { 4, Tuple.Create(141u, 1L) } };
            p.PartyScore -= price;
            if (stock > 0)
                p.PartyShopStock[req.ShopID] = stock - 1;
            ulong amount = YmAddItem(p, shop[req.ShopID].Item1, shop[req.ShopID].Item2);
            VectorOffset items = PurchaseItemReply.CreateItemVector(fbb, new[]
            {
                ItemInfo.CreateItemInfo(fbb, shop[req.ShopID].Item1, amount),
                ItemInfo.CreateItemInfo(fbb, 5, p.PartyScore),
            });
            Offset<ShopItemInfo> si = ShopItemInfo.CreateShopItemInfo(fbb, req.ShopID, p.PartyShopStock[req.ShopID], price, PartyScoreID);
            return Finish(fbb, PurchaseItemReply.CreatePurchaseItemReply(fbb, 0, req.ShopType, items, si));
        }
    }
}
