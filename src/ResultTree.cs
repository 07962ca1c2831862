/*
 * Parses received result buffers and runs the matching ARPGResult objects. On first use, Create
 * fills a static table with one shared result instance per class id; it hands out trees from a
 * static pool, and Release returns them there. A caller first passes a buffer to
 * RecvDeserializeBuf or RecvDeserializeBroadBuf. These keep the stream and only peek at the first
 * class id, returning its instance without executing it. A later Exec rewinds that stream and
 * parses it again in full with the same parser, executing each enabled result in order.
 */
using System.IO;
using System.IO.Compression;

public class ResultTree
{
    /// <summary>
    /// Indexed by the class id byte read from the stream; slots left null fall back to slot 0
    /// during parsing. The table is shared by every tree, so all trees run the same instances.
    /// </summary>
    private static ARPGResult[] ms_resultList = null;
    private static SimpleObjectPool ms_pool = new SimpleObjectPool();
	/// <summary>
	/// Overwritten with the trailing int32 at the end of each full parse.
	/// </summary>
	private int m_treeUID;

    /// <summary>
    /// Owned by this tree: it is released and replaced on each new receive, and Exec rewinds it.
    /// </summary>
    private BinaryStream m_stream;

    /// <summary>
    /// Chooses which parser Exec replays: true after RecvDeserializeBroadBuf, false after
    /// RecvDeserializeBuf.
    /// </summary>
    private bool m_isBroadcastTree = false;



    public ResultTree()
	{
	}

	public static ResultTree Create()
	{
		// The table is built once, on the first Create call, before any tree can parse.
		if (null == ms_resultList)
		{
            ms_resultList = new ARPGResult[202];
			GuardInit();
		}
		// A pooled tree keeps its previous m_stream and flag until the next receive replaces them.
		ResultTree pTree = ms_pool.GetObjectFromPool() as ResultTree;
		if (null == pTree)
		{
			pTree = new ResultTree();
		}
		return pTree;
	}

	public void Release()
	{
		ms_pool.ReleaseObject(this);
	}

	private static void GuardInit() //防止命令错乱, 程序复杂时优化掉
	{
		// Slot 0 holds a plain ARPGResult whose Exec does nothing; the parsers use it for unknown
		// or unregistered ids.
		ms_resultList[0] = new ARPGResult();

		// Three command ids share the CSkillCmd type, but each gets its own instance.
		ms_resultList[(byte)ENResultClassID.SkillCmd] = new CSkillCmd();
		ms_resultList[(byte)ENResultClassID.ENRCI_HOTKEY_SKILL_CMD] = new CSkillCmd();
		ms_resultList[(byte)ENResultClassID.ENRCI_HIT_SKILL_CMD] = new CSkillCmd();
        // 命令base类型
        ms_resultList[(byte)ENResultClassID.ENRCI_RECV_SKILL_CMD] = new ARPGCommand();
        ms_resultList[(byte)ENResultClassID.ENRCI_RECV_DEAD] = new ARPGResult();
		ms_resultList[(byte)ENResultClassID.ENRCI_SKILL_AREA_CHANGE_BUFFER] = new ARPGResult();

		ms_resultList[(byte)ENResultClassID.DeadResult] = new CDeadResult();
		ms_resultList[(byte)ENResultClassID.WarDamageResult] = new CWarDamageResult();
		ms_resultList[(byte)ENResultClassID.DamageToHpResult] = new CDamageToHpResult();
		ms_resultList[(byte)ENResultClassID.SkillCureResult] = new CSkillCureResult();
		ms_resultList[(byte)ENResultClassID.AddMpResult] = new CAddMpResult();

		ms_resultList[(byte)ENResultClassID.AddBufferResult] = new CAddBufferResult();
		ms_resultList[(byte)ENResultClassID.EnterCDResult] = new CEnterCDResult();
		ms_resultList[(byte)ENResultClassID.ReliveResult] = new CReliveResult();
        ms_resultList[(byte)ENResultClassID.BufferDamageResult] = new CBufferDamageResult();

        // client side 用完即被回收的一些非protocol命令
        ms_resultList[(byte)ENResultClassID.ENRCI_CLIENT_MAX + (byte)ENResultClassID.ENRCI_DEC_HP_PERCENT] = new ARPGResult();

    }

	//////////////////////////////////////


	public ARPGResult RecvDeserializeBuf(byte[] buf)
	{
        if(null != m_stream)
        {
            m_stream.Release();
            m_stream = null;
        }

        m_isBroadcastTree = false;
        
        m_stream = BinaryStream.Create(buf, buf.Length, 0, true);
        // Peek only: returns the shared instance for the first class id without executing it, or
        // null when the buffer holds no entries or starts with id 0.
        return DeserializeAndExec(m_stream, true);

	}

	public void Exec()
	{
        // Rewinding is needed because the peek stopped partway through the buffer. Exec must
        // follow a receive call, since m_stream is null before one.
        m_stream.Seek(0, SeekOrigin.Begin);
        if (m_isBroadcastTree)
        {
            DeserializeBroadAndExec(m_stream);
        }
        else
        {
            DeserializeAndExec(m_stream);
        }
	}

    /// <summary>
    /// The layout read here is a version byte, then a chunk holding an int16 entry count, one class
    /// id byte per entry, an int16 field count with its field records, and finally an int32 tree
    /// UID. For example, entries [5, 9] run table slots 5 and then 9.
    /// </summary>
    ARPGResult DeserializeAndExec(BinaryStream r, bool isPeekRoot = false)
    {
        // get protocal version, maybe for later update to different version of xxx
        byte vr = r.ReadByte();

        r.BeginChunkRead();

        // 每个chunk 只包括actor 或nonactor的命令, 因为actor命令可以平行解析返回
        short readActionNum = r.ReadInt16();
        for (int i = 0; i < readActionNum; ++i)
        {
            byte tmpClassId = r.ReadByte();
            ENResultClassID classid = (ENResultClassID)tmpClassId;
            // Id 0 aborts the whole parse and returns null; entries before it have already
            // executed.
            if ((int)classid == 0)
            {
                UnityEngine.Debug.LogError("error result id:" + classid);//debug
                return null;
            }

            ARPGResult pResult = null;
            // Ids at or beyond the table length are logged and then handled by the slot 0 fallback
            // below.
            if (tmpClassId < ms_resultList.Length)
            {
                pResult = ms_resultList[tmpClassId];
            }
            else
            {
                UnityEngine.Debug.LogError("error result id:" + classid);
            }

            if (null == pResult)
            {
                pResult = ms_resultList[0];
            }

            // ClassID is set even on the shared fallback, so slot 0 reports the id actually
            // received.
            pResult.ClassID = classid;
            //如果是要去消息推送的source和target id直接返回 4
            if (isPeekRoot)
            {
                return pResult;
            }

            // Disabled results are skipped, but the loop still moves on to the next entry.
            if (pResult.m_isEnable) pResult.Exec();
        }

        if (isPeekRoot) return null;

        // Each field record is an int32 field index, an int32 round count followed by that many
        // int32 values, and an int32 action index. The values are read only to move past them; a
        // record with round count 2 spans 20 bytes.
        short fieldNum = r.ReadInt16();
        if (fieldNum > 0)
        {
            for (int i = 0; i < fieldNum; ++i)
            {
                // field index
                int fieldIndex = r.ReadInt32();

                // round num
                int roundNum = r.ReadInt32();
                for (int j = 0; j < roundNum; ++j)
                {
                    // right index
                    int rightIndex = r.ReadInt32();
                }

                // action index
                int actionIndex = r.ReadInt32();
            }
        }
        // tree UID
        m_treeUID = r.ReadInt32();

        r.EndChunkRead();
        return null;
    }


    /// <summary>
    /// Same as RecvDeserializeBuf, except that later Exec calls use the broadcast parser.
    /// </summary>
    public ARPGResult RecvDeserializeBroadBuf(byte[] buf)
    {
        if (null != m_stream)
        {
            m_stream.Release();
            m_stream = null;
        }

        m_stream = BinaryStream.Create(buf, buf.Length, 0, true);
        m_isBroadcastTree = true;
        return DeserializeBroadAndExec(m_stream, true);
    }


    /// <summary>
    /// Reads the same header and entry list as DeserializeAndExec but has no field section: the
    /// tree UID follows the entries directly, and ClassID is not assigned on the instances.
    /// </summary>
    ARPGResult DeserializeBroadAndExec(BinaryStream r, bool isPeekRoot = false)
    {
        // get protocal version, maybe for later update to different version of xxx
        byte vr = r.ReadByte();

        r.BeginChunkRead();

        // 每个chunk 只包括actor 或nonactor的命令, 因为actor命令可以平行解析返回
        short readActionNum = r.ReadInt16();
        for (int i = 0; i < readActionNum; ++i)
        {
            // 取类型
            byte tmpClassId = r.ReadByte();
            ENResultClassID classid = (ENResultClassID)tmpClassId;
            if ((int)classid == 0)
            {
                UnityEngine.Debug.LogError("error result id:" + classid);//debug
                return null;
            }

            ARPGResult pResult = null;
            if (tmpClassId < ms_resultList.Length)
            {
                pResult = ms_resultList[tmpClassId];
            }
            else
            {
                UnityEngine.Debug.LogError("not exsit result id :"  + classid + " need to add?");
            }
                     
            if (null == pResult)
            {
                pResult = ms_resultList[0];
            }

            //如果是要去消息推送的source和target id直接返回 4
            if (isPeekRoot)
            {
                return pResult;
            }

            if (pResult.m_isEnable) pResult.Exec();
        }

        if (isPeekRoot) return null;

        //跳过Property

        // tree UID
        m_treeUID = r.ReadInt32();

        r.EndChunkRead();
        return null;
    }
}
