// Stand-in for the game's game server: system mail and its push 0xA001 (see Server.cs).
using System.Collections.Generic;
using System.Linq;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>SysMailGetList 0x03A0: every mail of the player.</summary>
        [Request(0x03A0)]
        byte[] SysMailGetList(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<SysMailInfo>[] mails = p.Mails.Select(m =>
            {
                VectorOffset attachs = SysMailInfo.CreateAttachsVector(fbb, m.Attachs.Select(a => SysMailAttachInfo.CreateSysMailAttachInfo(fbb, a.Type, a.Id, a.Amount)).ToArray());
                StringOffset subject = fbb.CreateString(m.Subject);
                StringOffset content = fbb.CreateString(m.Content);
                return SysMailInfo.CreateSysMailInfo(fbb, AttachsOffset: attachs, Processed: m.Processed, Time: m.Time, MailID: m.MailID,
                    SubjectOffset: subject, ContentOffset: content);
            }).ToArray();
            VectorOffset vector = SysMailGetListReply.CreateMailsVector(fbb, mails);
            return Finish(fbb, SysMailGetListReply.CreateSysMailGetListReply(fbb, RetCode: 0, MailsOffset: vector));
        }

        /// <summary>SysMailProcess 0x03A1 {MailID}: marks the mail read and gives its attachments (items and
        /// resources, heroes, consorts); a mail already processed or unknown: 796.</summary>
        [Request(0x03A1)]
        byte[] SysMailProcess(ByteBuffer bb, PlayerState p)
        {
            ulong id = GameServer_Player_Messages.SysMailProcess.GetRootAsSysMailProcess(bb).MailID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            MailState mail = p.Mails.FirstOrDefault(m => m.MailID == id);
            if (mail == null || mail.Processed != 0)
                return Finish(fbb, SysMailProcessReply.CreateSysMailProcessReply(fbb, RetCode: ERR_NOT_REACHED, MailID: id));
            mail.Processed = 1;
            foreach (MailAttach a in mail.Attachs)
            {
                if (a.Type == 0) p.Give(a.Id, a.Amount);
                else if (a.Type == 1) GiveHero(p, a.Id);
                else if (a.Type == 2) GiveGirl(p, a.Id);
            }
            return Finish(fbb, SysMailProcessReply.CreateSysMailProcessReply(fbb, RetCode: 0, MailID: id));
        }

        /// <summary>Delivers a mail to the player and pushes NotifyNewMail 0xA001 (the client then fetches the list).</summary>
        public void SendMail(MailState mail)
        {
            lock (Player)
            {
                if (mail.MailID == 0) mail.MailID = Player.Mails.Count == 0 ? 1 : Player.Mails.Max(m => m.MailID) + 1;
                if (mail.Time == 0) mail.Time = QuestNow();
                Player.Mails.Add(mail);
            }
            FlatBufferBuilder fbb = new FlatBufferBuilder(16);
            Push(0xA001, Finish(fbb, NotifyNewMail.CreateNotifyNewMail(fbb)));
        }
    }
}
