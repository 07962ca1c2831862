// Stand-in for the game's game server: consorts (see Server.cs).
using System.Linq;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>GetPlayerAllGirl 0x0303: every consort (PropGirl.UpdateGirlData).</summary>
        [Request(0x0303)]
        byte[] GetPlayerAllGirl(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<GirlInfo>[] girls = p.Girls.Select(g => GirlInfoOf(fbb, g)).ToArray();
            VectorOffset vector = GetPlayerAllGirlReply.CreateGirlsVector(fbb, girls);
            return Finish(fbb, GetPlayerAllGirlReply.CreateGetPlayerAllGirlReply(fbb, GirlsOffset: vector));
        }

        public static Offset<GirlInfo> GirlInfoOf(FlatBufferBuilder fbb, GirlState g)
        {
            Offset<GirlSkillInfo>[] skills = g.Skills
                .Select(s => GirlSkillInfo.CreateGirlSkillInfo(fbb, SkillID: s.Key, SkillLevel: s.Value)).ToArray();
            VectorOffset skill = GirlInfo.CreateSkillVector(fbb, skills);
            VectorOffset skins = GirlInfo.CreateSkinListVector(fbb, new uint[0]);
            return GirlInfo.CreateGirlInfo(fbb, GirlID: g.GirlID, Intimacy: g.Intimacy, Charm: g.Charm, SkillExp: g.SkillExp,
                Exiled: g.Exiled, Title: g.Title, SkillOffset: skill, SkinListOffset: skins);
        }
    }
}
