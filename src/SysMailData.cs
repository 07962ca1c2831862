using System.Collections.Generic;

//系统邮件
public class SysMailData
{
    public ulong MailID;                //邮件ID
    public ulong Time;                  //时间
    public string Subject;              //标题
    public string Content;              //内容
    /// <summary>
    /// 1 once the attachments were taken.
    /// </summary>
    public ushort Processed;            //是否已领取
    /// <summary>
    /// This starts as an empty list, so a new mail never holds a null list.
    /// </summary>
    public List<SysMailAttachData> Attachs = new List<SysMailAttachData>();     //附件
}
