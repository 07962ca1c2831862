/*
 * Holds one hero's stats, per-attribute lists, skills, qualities and experience pools, and checks
 * them against TableManager configuration and the item inventory to decide whether a red-dot hint
 * should show. ShowSkillRed, ShowRankRed and ShowQuaRed each test one kind of affordable upgrade,
 * and ShowListRed combines them. ExiledHeroData, LearningHeroData and PrisonData are plain field
 * holders with no logic.
 */
using System.Collections.Generic;

//伙伴数据
public class HeroData
{
    public List<ulong> Attacks = new List<ulong>();                        //伙伴伙攻
    public List<ulong> Intelligences = new List<ulong>();                  //伙伴伙智
    public List<ulong> Policys = new List<ulong>();                        //伙伴伙政
    public List<ulong> Charms = new List<ulong>();                         //伙伴伙魅
    public List<int> SkinList = new List<int>();  //武将皮肤Id集合
    public List<QualityData> Qualitys = new List<QualityData>();           //伙伴资质List
    public List<int> Skill = new List<int>();                       //伙伴技能
    public List<int> Halo = new List<int>();                        //伙伴光环
    public int HeroID;                                              //伙伴ID
    public int Level;                                               //等级
    public ulong Exp;                                               //经验值
    public ulong Power;                                              //战力
    public ulong Exiled;                                             //下放到庄园时间戳
    public ulong Attack;                                             //攻
    public ulong Intelligence;                                       //智力
    public ulong Policy;                                             //政治
    public ulong Charm;                                              //魅力
    public ulong totalProperty; //总属性
    public int RankID;                                              //品阶
    public ulong QuaExp;                                            //资质经验
    public ulong SkillExp;                                          //技能经验
    public int SkinID;                                              //此武将已装备皮肤id
    public int QualityValue;              //武将资质总和  用于排序
    public int BattleStatus;   //武将属性 0不能战斗 1可以战斗

    public ulong GetFighting()
    {
        // Returns the stored Power as is; nothing is recalculated from the attribute fields.
        return Power;
    }
    public bool ShowSkillRed()
    {
        bool temp = false;
        // The loop does not break, so every skill is looked up even after one already qualifies;
        // the result is the same either way.
        for (int i = 0; i < Skill.Count; i++)
        {
            SkillConfig skill = TableManager.SkillTable.skillDic[Skill[i]];
            // A skill counts only if its cost is positive and covered by SkillExp, e.g. SkillExp
            // 100 with costs 0, 150, 80 gives true because of the third skill.
            if (skill.Consume > 0 && SkillExp >= skill.Consume)
            {
                temp = true;
            }
        }
        return temp;
    }
    public bool ShowRankRed()
    {
        // The rank is fetched before the bounds check below, so GetRankOnRankId is called even
        // when RankID is not below the rank list count.
        RankConfig rank = TableManager.RankTabel.GetRankOnRankId(RankID);
        // Rank-up is offered only while RankID is below the number of ranks and Level exactly
        // equals the current rank's HeroMaxLv.
        if (RankID < TableManager.RankTabel.rankList.Count &&
            Level == rank.HeroMaxLv)
        {
            int temp1 = PropStatic.propItem.MyItemCountForId(rank.ItemId1);
            int temp2 = PropStatic.propItem.MyItemCountForId(rank.ItemId2);
            int temp3 = PropStatic.propItem.MyItemCountForId(rank.ItemId3);
            // All three item counts must meet their required numbers, e.g. holding 5, 2 and 0
            // against needs of 5, 2 and 0 passes.
            if (temp1 >= rank.Number1 && temp2 >= rank.Number2 && temp3 >= rank.Number3)
            {
                return true;
            }
        }
        return false;
    }
    public bool ShowQuaRed()
    {
        bool temp = false;
        for (int i = 0; i < Qualitys.Count; i++)
        {
            QualityData qua = Qualitys[i];
            QualificationsConfig quaItem = TableManager.QualificationsTabel.quaDic[qua.QuaID];
            // The cost of the next quality level depends on the quality's type and star, taken
            // from its QualificationsConfig.
            QuaLvUpConfig quaLvup = TableManager.QuaLvUpTable.QuaLvUpForQuaType(quaItem.QuaType, quaItem.Star);
            RankConfig rank = TableManager.RankTabel.GetRankOnRankId(RankID);
            // Returns true at the first quality whose level is below the rank's QuaMaxLv and whose
            // book cost fits in QuaExp; BookExp is cast to ulong for the comparison.
            if (RankID < TableManager.RankTabel.rankList.Count
                && qua.QuaLevel < rank.QuaMaxLv && QuaExp >= (ulong)quaLvup.BookExp)
            {
                temp = true;
                break;
            }
        }
        return temp;
    }
    public bool ShowListRed()
    {
        // Short-circuit order is rank, then skill, then quality, so later checks are skipped once
        // one is true.
        return ShowRankRed() || ShowSkillRed() || ShowQuaRed();
    }
}
//流放庄园武将数据
public class ExiledHeroData
{
    public int ExileID;                             //流放庄园表ID
    public int HeroID;                              //武将表ID
    public ulong ExileTime;                         //流放庄园时间戳
    public ExiledHeroData()
    {

    }
}
//培养武将数据
public class LearningHeroData
{
    public ulong LearningID;                        //培养武将表ID
    public int HeroID;                              //武将表ID
    public ulong LearningTime;                      //培养武将时间戳
    public LearningHeroData()
    {

    }
}
//监狱数据
public class PrisonData
{
    public ushort PrisonerNum;                      //监狱犯人编号
    public uint PrisonerID;                         //犯人ID
    public ushort PrisonerHP;                       //犯人的HP
    public ushort TimesLimit;                       //拷打次数上限
    public ushort TimesAvailable;                   //剩余可拷打次数
    public ushort TimesTorture;                     //死牢对犯人当日拷打的次数
}
