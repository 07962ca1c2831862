// Stand-in for the game's game server: heroes (see Server.cs).
using System.Linq;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>GetPlayerAllHero 0x0302: the whole roster (PropHero.UpdateMyHeros).</summary>
        [Request(0x0302)]
        byte[] GetPlayerAllHero(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<HeroInfo>[] heroes = p.Heroes.Select(h => HeroInfoOf(fbb, h)).ToArray();
            VectorOffset vector = GetPlayerAllHeroReply.CreateHerosVector(fbb, heroes);
            return Finish(fbb, GetPlayerAllHeroReply.CreateGetPlayerAllHeroReply(fbb, HerosOffset: vector));
        }

        /// <summary>One hero as PropHero.UpdateOneHero reads it (attribute lists are summed by the client).</summary>
        public static Offset<HeroInfo> HeroInfoOf(FlatBufferBuilder fbb, HeroState h)
        {
            Offset<HeroQualityInfo>[] qualities = h.Qualities
                .Select(q => HeroQualityInfo.CreateHeroQualityInfo(fbb, QuaID: q.Key, QuaLevel: q.Value, QuaValue: q.Value)).ToArray();
            VectorOffset quality = HeroInfo.CreateQualityVector(fbb, qualities);
            VectorOffset attack = HeroInfo.CreateAttackVector(fbb, new[] { h.Attack });
            VectorOffset intelligence = HeroInfo.CreateIntelligenceVector(fbb, new[] { h.Intelligence });
            VectorOffset policy = HeroInfo.CreatePolicyVector(fbb, new[] { h.Policy });
            VectorOffset charm = HeroInfo.CreateCharmVector(fbb, new[] { h.Charm });
            VectorOffset halo = HeroInfo.CreateHaloVector(fbb, h.Halo.ToArray());
            VectorOffset skill = HeroInfo.CreateSkillVector(fbb, h.Skills.ToArray());
            VectorOffset skins = HeroInfo.CreateSkinListVector(fbb, new uint[0]);
            return HeroInfo.CreateHeroInfo(fbb, HeroID: h.HeroID, Level: h.Level, Exp: h.Exp, Exiled: h.Exiled, QuaExp: h.QuaExp,
                SkillExp: h.SkillExp, Power: h.Attack + h.Intelligence + h.Policy + h.Charm, RankID: h.RankID, SkinID: h.SkinID,
                AttackOffset: attack, IntelligenceOffset: intelligence, PolicyOffset: policy, CharmOffset: charm,
                HaloOffset: halo, SkillOffset: skill, SkinListOffset: skins, QualityOffset: quality);
        }
    }
}
