// Stand-in for the game server's new-player record: the tutorial step lists (NewPlayer.txt IsSame) the
// one account has finished (see Server.cs).
using System.Collections.Generic;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class PlayerState
    {
        /// <summary>Step lists recorded by BeginnerSetRecord, in the order they came.</summary>
        public List<ushort> BeginnerRecords = new List<ushort>();
    }

    public partial class Server
    {
        /// <summary>BeginnerSetRecord 0x03D0 {Record}: a finished step list; the reply echoes it.</summary>
        [Request(0x03D0)]
        byte[] BeginnerSetRecord(ByteBuffer bb, PlayerState p)
        {
            ushort record = GameServer_Player_Messages.BeginnerSetRecord.GetRootAsBeginnerSetRecord(bb).Record;
            if (!p.BeginnerRecords.Contains(record))
                p.BeginnerRecords.Add(record);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            return Finish(fbb, BeginnerSetRecordReply.CreateBeginnerSetRecordReply(fbb, record));
        }

        /// <summary>BeginnerGetRecord 0x03D1: the step lists recorded so far.</summary>
        [Request(0x03D1)]
        byte[] BeginnerGetRecord(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            VectorOffset records = BeginnerGetRecordReply.CreateRecordsVector(fbb, p.BeginnerRecords.ToArray());
            return Finish(fbb, BeginnerGetRecordReply.CreateBeginnerGetRecordReply(fbb, 0, records));
        }
    }
}
