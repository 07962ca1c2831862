// Stand-in for the game's game server: bag and titles (see Server.cs).
using System.Linq;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>GetPlayerAllItem 0x0306: the bag (PropItem rebuilds its item list).</summary>
        [Request(0x0306)]
        byte[] GetPlayerAllItem(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Offset<ItemInfo>[] items = p.Items.Select(i => ItemInfo.CreateItemInfo(fbb, i.Key, i.Value)).ToArray();
            VectorOffset vector = GetPlayerAllItemReply.CreateItemVector(fbb, items);
            return Finish(fbb, GetPlayerAllItemReply.CreateGetPlayerAllItemReply(fbb, ItemOffset: vector));
        }

        /// <summary>TitleItemList 0x0B50: the titles owned (PlayerState.Titles, none active).</summary>
        [Request(0x0B50)]
        byte[] TitleItemList(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Offset<TitleItemInfo>[] titles = p.Titles
                .Select(t => TitleItemInfo.CreateTitleItemInfo(fbb, ItemID: t, Amount: 1, Actived: (ushort)(t == p.Title ? 1 : 0))).ToArray();
            VectorOffset vector = TitleItemListReply.CreateTitleItemVector(fbb, titles);
            return Finish(fbb, TitleItemListReply.CreateTitleItemListReply(fbb, TitleItemOffset: vector));
        }
    }
}
