// Stand-in for the game server's player store (see PlayerState.cs): the fields of quests, welfare,
// events, rankings, shop, recharge, bag, mail and chat, and the table rows their handlers read.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class PlayerState
    {
        /// <summary>Daily task ids whose reward is taken today.</summary>
        public HashSet<uint> DailyTaken = new HashSet<uint>();
        /// <summary>Achievement type -> id of the last achievement of the chain taken (0 none).</summary>
        public Dictionary<ushort, ushort> AchievementTaken = new Dictionary<ushort, ushort>();
        /// <summary>Seven-day rewards taken, and whether today's is taken.</summary>
        public ushort SevenDays;
        public bool SevenDaysToday;
        /// <summary>Sign-in days counted, and whether today is signed.</summary>
        public ushort SigninDays;
        public bool SignedToday;
        /// <summary>Month and year card end (Unix seconds; 0 = none). Only a paid recharge grants them.</summary>
        public ulong MonthCardEnd, YearCardEnd;
        /// <summary>First recharge: 0 none paid, 1 paid and reward waiting, 2 taken.</summary>
        public ushort FirstConsume;
        /// <summary>Pay ids recharged (ConsumeGetInfo).</summary>
        public List<uint> Consumed = new List<uint>();
        /// <summary>Activity id -> task progress, and the task ids taken.</summary>
        public Dictionary<uint, ulong> ActivityValue = new Dictionary<uint, ulong> { { 101, 1 } };
        public Dictionary<uint, List<ushort>> ActivityTaken = new Dictionary<uint, List<ushort>>();
        /// <summary>Ranking ids worshipped today.</summary>
        public HashSet<ushort> Worshipped = new HashSet<ushort>();
        /// <summary>Shop id -> amount bought; parcel id -> amount bought.</summary>
        public Dictionary<uint, int> ShopBought = new Dictionary<uint, int>();
        public Dictionary<uint, ushort> ParcelBought = new Dictionary<uint, ushort>();
        /// <summary>System mails (a new player has a welcome mail with an attachment, sent as the account is made).</summary>
        public List<MailState> Mails = new List<MailState>
        {
            new MailState { MailID = 1, Time = Now(), Subject = "Welcome", Content = "Welcome, my lord.", Attachs = { new MailAttach { Type = 0, Id = 4, Amount = 100 } } },
        };
        /// <summary>Chat lines per channel (0 local, 1 guild).</summary>
        public Dictionary<ushort, List<ChatLine>> Chats = new Dictionary<ushort, List<ChatLine>>();

        /// <summary>Counts what a request did toward the current main task, the daily tasks and the achievements
        /// whose rows name this condition type (the client's numbering: 1 sign-in, 2 office level-up, 4 hero gained, 5 stage
        /// won, 6/7/8 silver/grain/soldiers taken, 9 affair, 10 visit (16 in the daily tasks), 11 arena fight, 12 academy seat taken,
        /// 13 torture, 15 consort summoned, 17 child born, 20 feast held or joined, 26 child trained, 27/28 ranking/palace
        /// worship, 37 alliance donation, 42 hero levels gained, 43 talent raised with a study book).</summary>
        public void Count(int type, ulong amount)
        {
            JsonElement? main = Server.QuestRow("MainTask", (int)MainLineID);
            if (main != null && Server.QuestInt(main.Value, "TaskType") == type) MainLineValue += amount;
            foreach (JsonElement row in Server.QuestRows("DailyTask"))
                if (Server.QuestInt(row, "TaskType") == type && DailyTasks.ContainsKey((uint)Server.QuestInt(row, "ID")))
                    DailyTasks[(uint)Server.QuestInt(row, "ID")] += amount;
            if (Achievements.ContainsKey((ushort)type)) Achievements[(ushort)type] += amount;
        }

        /// <summary>Gives an item or a resource (ids 1-7 are resources); returns the amount now held.</summary>
        public ulong Give(uint id, ulong amount)
        {
            switch (id)
            {
                case 1: return Money += amount;
                case 2: return Food += amount;
                case 3: return Soldier += amount;
                case 4: return Diamond += amount;
                case 6: return Exp += amount;
                case 7: return VIPExp += amount;
            }
            ulong have;
            Items.TryGetValue(id, out have);
            return Items[id] = have + amount;
        }

        public ulong Held(uint id)
        {
            switch (id)
            {
                case 1: return Money;
                case 2: return Food;
                case 3: return Soldier;
                case 4: return Diamond;
            }
            ulong have;
            Items.TryGetValue(id, out have);
            return have;
        }

        /// <summary>Takes an amount held (the caller checked it); returns what is left.</summary>
        public ulong Take(uint id, ulong amount)
        {
            switch (id)
            {
                case 1: return Money -= amount;
                case 2: return Food -= amount;
                case 3: return Soldier -= amount;
                case 4: return Diamond -= amount;
            }
            return Items[id] = Items[id] - amount;
        }
    }

    public class MailState
    {
        public ulong MailID;
        public ulong Time;
        public string Subject = "";
        public string Content = "";
        public ushort Processed;
        public List<MailAttach> Attachs = new List<MailAttach>();
    }

    public class MailAttach
    {
        /// <summary>0 item or resource, 1 hero, 2 consort.</summary>
        public ushort Type;
        public uint Id;
        public ulong Amount;
    }

    public class ChatLine
    {
        public uint PlayerID;
        public string NickName = "";
        public string Text = "";
        public ulong Time;
        public ushort Title;
        public ushort VIP;
    }

    public partial class Server
    {
        /// <summary>RetCodes of these handlers (the client's ErrorCode values where it has one).</summary>
        public const uint ERR_NOT_REACHED = 796;
        public const uint ERR_SOLD_OUT = 801;
        public const uint ERR_VIP_LIMIT = 803;
        public const uint ERR_NOT_ENOUGH_GOLD = 804;
        public const uint ERR_ITEM_NOT_ENOUGH = 805;

        static readonly Dictionary<string, List<JsonElement>> questTables = new Dictionary<string, List<JsonElement>>();

        /// <summary>The rows of src/Resources/TableData/&lt;name&gt;.txt (a JSON array), as the client has them.</summary>
        public static List<JsonElement> QuestRows(string name)
        {
            lock (questTables)
            {
                List<JsonElement> rows;
                if (!questTables.TryGetValue(name, out rows))
                {
                    string path = FindResource("TableData/" + name + ".txt");
                    rows = path == null ? new List<JsonElement>()
                        : JsonDocument.Parse(File.ReadAllText(path)).RootElement.EnumerateArray().ToList();
                    questTables[name] = rows;
                }
                return rows;
            }
        }

        public static JsonElement? QuestRow(string name, int id)
        {
            foreach (JsonElement r in QuestRows(name))
                if (QuestInt(r, "ID") == id) return r;
            return null;
        }

        public static int QuestInt(JsonElement row, string field)
        {
            JsonElement v;
            return row.TryGetProperty(field, out v) && v.ValueKind == JsonValueKind.Number ? (int)v.GetDouble() : 0;
        }

        public static string QuestStr(JsonElement row, string field)
        {
            JsonElement v;
            return row.TryGetProperty(field, out v) && v.ValueKind == JsonValueKind.String ? v.GetString() : "";
        }

        /// <summary>Gives each (id, amount) pair with an id; returns them as ItemInfo (amount given).</summary>
        static VectorOffset GiveItems(FlatBufferBuilder fbb, PlayerState p, IEnumerable<KeyValuePair<int, int>> items,
            System.Func<FlatBufferBuilder, Offset<ItemInfo>[], VectorOffset> vector)
        {
            List<Offset<ItemInfo>> list = new List<Offset<ItemInfo>>();
            foreach (KeyValuePair<int, int> i in items)
            {
                if (i.Key <= 0 || i.Value <= 0) continue;
                p.Give((uint)i.Key, (ulong)i.Value);
                list.Add(ItemInfo.CreateItemInfo(fbb, (uint)i.Key, (ulong)i.Value));
            }
            return vector(fbb, list.ToArray());
        }

        /// <summary>The (ItemIdN|ItemNIDs, NumberN) pairs of a table row, e.g. "ItemId{0}", "Number{0}", 1..n.</summary>
        static IEnumerable<KeyValuePair<int, int>> RowItems(JsonElement row, string idField, string numField, int n)
        {
            for (int i = 1; i <= n; i++)
                yield return new KeyValuePair<int, int>(QuestInt(row, string.Format(idField, i)), QuestInt(row, string.Format(numField, i)));
        }
    }
}
