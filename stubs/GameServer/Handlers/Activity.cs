// Stand-in for the game's game server: activities and VIP rewards (see Server.cs).
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>ActivityTaskGetInfo 0x2110 {ActivityID}: the activity named, no task progress.</summary>
        [Request(0x2110)]
        byte[] ActivityTaskGetInfo(ByteBuffer bb, PlayerState p)
        {
            uint id = GameServer_Player_Messages.ActivityTaskGetInfo.GetRootAsActivityTaskGetInfo(bb).ActivityID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            VectorOffset tasks = ActivityTaskGetInfoReply.CreateTaskVector(fbb, new Offset<ActivityTaskInfo>[0]);
            return Finish(fbb, ActivityTaskGetInfoReply.CreateActivityTaskGetInfoReply(fbb, RetCode: 0, ActivityID: id, TaskOffset: tasks));
        }

        /// <summary>VIPAwardGetInfo 0x0C21: the reward status of each VIP tier.</summary>
        [Request(0x0C21)]
        byte[] VIPAwardGetInfo(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            VectorOffset status = VIPAwardGetInfoReply.CreateStatusVector(fbb, p.VIPAwards);
            return Finish(fbb, VIPAwardGetInfoReply.CreateVIPAwardGetInfoReply(fbb, StatusOffset: status));
        }
    }
}
