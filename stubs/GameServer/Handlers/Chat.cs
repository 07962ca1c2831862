// Stand-in for the game's game server: chat history and the chat push 0xA002 (see Server.cs).
using System.Collections.Generic;
using System.Linq;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>Lines kept per channel.</summary>
        public const int ChatKept = 100;

        static Offset<ChatInfo> ChatInfoOf(FlatBufferBuilder fbb, ChatLine c)
        {
            StringOffset name = fbb.CreateString(c.NickName);
            StringOffset text = fbb.CreateString(c.Text);
            return ChatInfo.CreateChatInfo(fbb, PlayerID: c.PlayerID, Title: c.Title, VIP: c.VIP, NickNameOffset: name, ChatTextOffset: text, ChatTime: c.Time);
        }

        static List<ChatLine> ChatsOf(PlayerState p, ushort channel)
        {
            List<ChatLine> lines;
            if (!p.Chats.TryGetValue(channel, out lines)) p.Chats[channel] = lines = new List<ChatLine>();
            return lines;
        }

        /// <summary>ChatGetHistory 0x03B0 {LastTime, Channel}: the channel's lines after LastTime, oldest first.</summary>
        [Request(0x03B0)]
        byte[] ChatGetHistory(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ChatGetHistory req = GameServer_Player_Messages.ChatGetHistory.GetRootAsChatGetHistory(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            VectorOffset chat = ChatGetHistoryReply.CreateChatVector(fbb, ChatsOf(p, req.Channel).Where(c => c.Time > req.LastTime).Select(c => ChatInfoOf(fbb, c)).ToArray());
            return Finish(fbb, ChatGetHistoryReply.CreateChatGetHistoryReply(fbb, RetCode: 0, Channel: req.Channel, ChatOffset: chat));
        }

        /// <summary>ChatSend 0x03B1 {Channel, ChatText}: no reply; the line is kept and pushed as NotifyChat 0xA002
        /// to the channel (the guild channel only with a guild).</summary>
        [Request(0x03B1)]
        IEnumerable<Message> ChatSend(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ChatSend req = GameServer_Player_Messages.ChatSend.GetRootAsChatSend(bb);
            string text = req.ChatText ?? "";
            if (text.Length == 0 || req.Channel > 1 || (req.Channel == 1 && p.GuildID == 0))
                yield break;
            ChatLine line = new ChatLine { PlayerID = p.PlayerID, NickName = p.Nickname, Text = text, Time = QuestNow(), Title = p.Title, VIP = p.VIP };
            List<ChatLine> lines = ChatsOf(p, req.Channel);
            lines.Add(line);
            if (lines.Count > ChatKept) lines.RemoveAt(0);
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Offset<ChatInfo> info = ChatInfoOf(fbb, line);
            yield return new Message(0xA002, Finish(fbb, NotifyChat.CreateNotifyChat(fbb, req.Channel, info)));
        }
    }
}
