//子嗣数据 (成年子嗣, 配偶, 提亲对象)
public class ChildData
{
    public ulong ChildID;               //子嗣ID
    public uint GirlID;                 //母亲红颜ID
    public string Name;                 //名字
    public ushort Sex;                  //性别 0 男
    public uint Attack;                 //攻
    public uint Intelligence;           //智力
    public uint Policy;                 //政治
    public uint Charm;                  //魅力
    public uint attributes;             //四项属性之和

    /// <summary>
    /// The degree row whose attribute range holds attributes.
    /// </summary>
    public ChildDegreeConfig GetChildDegree()
    {
        return ChildTable.ChildAttributesWithDegree(attributes);
    }

    public string ChildDegreeSpriteName()
    {
        return GetChildDegree().DegreePic;
    }

    /// <summary>
    /// The degree's description text.
    /// </summary>
    public string ChildEducationStr()
    {
        return TableManager.LangTable.GetLang(GetChildDegree().DegreeDes);
    }
}
