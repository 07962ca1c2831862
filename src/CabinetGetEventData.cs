/*
 * Details of one cabinet event: its id, its chairman and the participants' names, with both
 * members created empty.
 */
using System.Collections.Generic;

//内阁事件详情
public class CabinetGetEventData
{
    public ushort EventID;                                                  //事件ID
    public CabinetChairmanData Chairman = new CabinetChairmanData();        //首辅
    public List<string> Participant = new List<string>();                   //参与者
}
