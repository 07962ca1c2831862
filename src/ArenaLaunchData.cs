/*
 * Holds one arena launch result: the bonuses offered and the one chosen, the opponent's heroes
 * with how many remain, and the reward. Both lists start empty, not null.
 */
using System.Collections.Generic;
using GameServer_Player_Messages;

//衙门出战
public class ArenaLaunchData
{
    public List<ushort> Addtion = new List<ushort>();                                   //可选加成
    public ushort HerosLeft;                                                            //对手剩余伙伴
    public List<ArenaOpponentHeroInfo> Heros = new List<ArenaOpponentHeroInfo>();       //对手伙伴
    public ushort Bonus;                                                                //奖励
    public ushort ChoiceAddtion;                                                        //已选加成
}
