// Stand-in for the game's game server: main line, daily tasks, achievements (see Server.cs).
using System.Linq;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>GetDailyTask 0x0A00: the day's points, each task's progress, the claimed flags of the
        /// point rewards (one per DailyTaskDrop row).</summary>
        [Request(0x0A00)]
        byte[] GetDailyTask(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Offset<AwardInfo>[] tasks = p.DailyTasks.Select(t => AwardInfo.CreateAwardInfo(fbb, ID: t.Key, Value: t.Value)).ToArray();
            VectorOffset task = GetDailyTaskReply.CreateTaskVector(fbb, tasks);
            VectorOffset bonus = GetDailyTaskReply.CreateBonusVector(fbb, p.DailyBonus);
            return Finish(fbb, GetDailyTaskReply.CreateGetDailyTaskReply(fbb, RetCode: 0, Point: p.DailyPoint, TaskOffset: task, BonusOffset: bonus));
        }

        /// <summary>GetAchievement 0x0A10: progress per achievement type.</summary>
        [Request(0x0A10)]
        byte[] GetAchievement(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Offset<AchievementInfo>[] list = p.Achievements.Select(a => AchievementInfo.CreateAchievementInfo(fbb, Type: a.Key, Value: a.Value)).ToArray();
            VectorOffset vector = GetAchievementReply.CreateAchievementVector(fbb, list);
            return Finish(fbb, GetAchievementReply.CreateGetAchievementReply(fbb, RetCode: 0, AchievementOffset: vector));
        }

        /// <summary>GetMainLine 0x0A20: the current main task (a MainTask id) and its progress.</summary>
        [Request(0x0A20)]
        byte[] GetMainLine(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            return Finish(fbb, GetMainLineReply.CreateGetMainLineReply(fbb, RetCode: 0, MainLineID: p.MainLineID, Value: p.MainLineValue));
        }
    }
}
