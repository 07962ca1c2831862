// Stand-in for the game's game server: main line, daily tasks, achievements, sign-in (see Server.cs).
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>GetDailyTask 0x0A00: the day's points, each task's progress (status 1 = taken), the
        /// taken flags of the point rewards (one per DailyTaskDrop row).</summary>
        [Request(0x0A00)]
        byte[] GetDailyTask(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Offset<AwardInfo>[] tasks = p.DailyTasks.Select(t => AwardInfo.CreateAwardInfo(fbb,
                Status: (ushort)(p.DailyTaken.Contains(t.Key) ? 1 : 0), ID: (ushort)t.Key, Value: (uint)t.Value)).ToArray();
            VectorOffset task = GetDailyTaskReply.CreateTaskVector(fbb, tasks);
            VectorOffset bonus = GetDailyTaskReply.CreateBonusVector(fbb, p.DailyBonus);
            return Finish(fbb, GetDailyTaskReply.CreateGetDailyTaskReply(fbb, RetCode: 0, Point: p.DailyPoint, TaskOffset: task, BonusOffset: bonus));
        }

        /// <summary>DailyTaskFinish 0x0A01 {TaskID}: a task whose progress reached NeedNum gives its points
        /// and its player experience (item 6); else 796.</summary>
        [Request(0x0A01)]
        byte[] DailyTaskFinish(ByteBuffer bb, PlayerState p)
        {
            uint id = GameServer_Player_Messages.DailyTaskFinish.GetRootAsDailyTaskFinish(bb).TaskID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            JsonElement? cfg = QuestRow("DailyTask", (int)id);
            ulong value;
            if (cfg == null || !p.DailyTasks.TryGetValue(id, out value) || value < (ulong)QuestInt(cfg.Value, "NeedNum") || p.DailyTaken.Contains(id))
                return Finish(fbb, DailyTaskFinishReply.CreateDailyTaskFinishReply(fbb, RetCode: ERR_NOT_REACHED, TaskID: id));
            p.DailyTaken.Add(id);
            p.DailyPoint += (ushort)QuestInt(cfg.Value, "Number");
            ulong exp = (ulong)QuestInt(cfg.Value, "PlayerExp");
            p.Give(6, exp);
            Offset<ItemInfo> got = ItemInfo.CreateItemInfo(fbb, 6, exp);
            return Finish(fbb, DailyTaskFinishReply.CreateDailyTaskFinishReply(fbb, RetCode: 0, Point: p.DailyPoint, TaskID: id, GotItemOffset: got));
        }

        /// <summary>DailyTaskBonus 0x0A02 {BonusID 1-5}: the chest of that DailyTaskDrop row once the points
        /// reach its Integral (one of each item it lists); else 796.</summary>
        [Request(0x0A02)]
        byte[] DailyTaskBonus(ByteBuffer bb, PlayerState p)
        {
            uint id = GameServer_Player_Messages.DailyTaskBonus.GetRootAsDailyTaskBonus(bb).BonusID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            List<JsonElement> drops = QuestRows("DailyTaskDrop");
            if (id < 1 || id > drops.Count || id > p.DailyBonus.Length || p.DailyBonus[id - 1] != 0 || p.DailyPoint < QuestInt(drops[(int)id - 1], "Integral"))
                return Finish(fbb, DailyTaskBonusReply.CreateDailyTaskBonusReply(fbb, RetCode: ERR_NOT_REACHED, BonusID: id));
            p.DailyBonus[id - 1] = 1;
            IEnumerable<KeyValuePair<int, int>> items = Enumerable.Range(1, 8).Select(i => new KeyValuePair<int, int>(QuestInt(drops[(int)id - 1], "ItemId" + i), 1));
            VectorOffset item = GiveItems(fbb, p, items, DailyTaskBonusReply.CreateItemVector);
            return Finish(fbb, DailyTaskBonusReply.CreateDailyTaskBonusReply(fbb, RetCode: 0, ItemOffset: item, BonusID: id));
        }

        /// <summary>GetAchievement 0x0A10: progress and last achievement taken per achievement type.</summary>
        [Request(0x0A10)]
        byte[] GetAchievement(ByteBuffer bb, PlayerState p)
        {
            p.Achievements[3] = p.Power;   // type 3 is the power now, not a count
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Offset<AchievementInfo>[] list = p.Achievements.Select(a => AchievementInfo.CreateAchievementInfo(fbb,
                Type: a.Key, Finished: AchievementTakenOf(p, a.Key), Value: a.Value)).ToArray();
            VectorOffset vector = GetAchievementReply.CreateAchievementVector(fbb, list);
            return Finish(fbb, GetAchievementReply.CreateGetAchievementReply(fbb, RetCode: 0, AchievementOffset: vector));
        }

        static ushort AchievementTakenOf(PlayerState p, ushort type)
        {
            ushort taken;
            p.AchievementTaken.TryGetValue(type, out taken);
            return taken;
        }

        /// <summary>AchievementFinish 0x0A11 {Type}: takes the chain's current target (the first row of the
        /// type, or the NextId of the last one taken) once the progress reaches its Number; else 796.</summary>
        [Request(0x0A11)]
        byte[] AchievementFinish(ByteBuffer bb, PlayerState p)
        {
            ushort type = GameServer_Player_Messages.AchievementFinish.GetRootAsAchievementFinish(bb).Type;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            ushort taken = AchievementTakenOf(p, type);
            JsonElement? target = taken == 0
                ? QuestRows("Achievement").Where(r => QuestInt(r, "Type") == type).Cast<JsonElement?>().FirstOrDefault()
                : QuestRow("Achievement", QuestInt(QuestRow("Achievement", taken).Value, "NextId"));
            p.Achievements[3] = p.Power;
            ulong value;
            p.Achievements.TryGetValue(type, out value);
            if (target == null || value < (ulong)QuestInt(target.Value, "Number"))
                return Finish(fbb, AchievementFinishReply.CreateAchievementFinishReply(fbb, RetCode: ERR_NOT_REACHED, Type: type, Finished: taken));
            taken = (ushort)QuestInt(target.Value, "ID");
            p.AchievementTaken[type] = taken;
            VectorOffset item = AchievementFinishReply.CreateItemVector(fbb, new Offset<ItemInfo>[0]);
            return Finish(fbb, AchievementFinishReply.CreateAchievementFinishReply(fbb, RetCode: 0, Type: type, Finished: taken, ItemOffset: item));
        }

        /// <summary>GetMainLine 0x0A20: the current main task (a MainTask id) and its progress.</summary>
        [Request(0x0A20)]
        byte[] GetMainLine(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            return Finish(fbb, GetMainLineReply.CreateGetMainLineReply(fbb, RetCode: 0, MainLineID: p.MainLineID, Value: p.MainLineValue));
        }

        /// <summary>MainLineFinish 0x0A21: a main task whose progress reached Value2 gives its rewards and
        /// moves on to the next row (the last row stays); else 796.</summary>
        [Request(0x0A21)]
        byte[] MainLineFinish(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            JsonElement? cfg = QuestRow("MainTask", (int)p.MainLineID);
            ulong value = cfg != null && QuestInt(cfg.Value, "TaskType") == 2 ? p.Level : p.MainLineValue;
            if (cfg == null || value < (ulong)QuestInt(cfg.Value, "Value2"))
                return Finish(fbb, MainLineFinishReply.CreateMainLineFinishReply(fbb, RetCode: ERR_NOT_REACHED, NextMainLineID: p.MainLineID, NextValue: p.MainLineValue));
            VectorOffset item = GiveItems(fbb, p, RowItems(cfg.Value, "ItemId{0}", "Number{0}", 3), MainLineFinishReply.CreateItemVector);
            if (QuestRow("MainTask", (int)p.MainLineID + 1) != null)
            {
                p.MainLineID++;
                p.MainLineValue = 0;
            }
            return Finish(fbb, MainLineFinishReply.CreateMainLineFinishReply(fbb, RetCode: 0, ItemOffset: item, NextMainLineID: p.MainLineID, NextValue: p.MainLineValue));
        }

        /// <summary>GetSignin 0x0A30: days signed, and status 1 once today is signed.</summary>
        [Request(0x0A30)]
        byte[] GetSignin(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            return Finish(fbb, GetSigninReply.CreateGetSigninReply(fbb, RetCode: 0, Days: p.SigninDays, Status: (ushort)(p.SignedToday ? 1 : 0)));
        }

        /// <summary>SigninBonus 0x0A31: signs today, giving the Signin row of the new day count; a second
        /// sign-in the same day is refused (796).</summary>
        [Request(0x0A31)]
        byte[] SigninBonus(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            JsonElement? cfg = QuestRow("Signin", p.SigninDays + 1);
            if (p.SignedToday || cfg == null)
                return Finish(fbb, SigninBonusReply.CreateSigninBonusReply(fbb, RetCode: ERR_NOT_REACHED, Days: p.SigninDays));
            p.SignedToday = true;
            p.SigninDays++;
            p.Count(1, 1);
            VectorOffset item = GiveItems(fbb, p, RowItems(cfg.Value, "ItemId{0}", "Number{0}", 2), SigninBonusReply.CreateItemVector);
            return Finish(fbb, SigninBonusReply.CreateSigninBonusReply(fbb, RetCode: 0, Days: p.SigninDays, ItemOffset: item));
        }
    }
}
