/*
 * Round-trip tests of FlatBuffers messages: each test builds a buffer with the generated Create
 * methods, finishes it, and reads it back with GetRootAs to check scalars, strings, nested tables,
 * vectors and default values.
 */
using System.Collections.Generic;
using FlatBuffers;
using GameServer_Player_Messages;
using Xunit;

public class MessagesTests
{
    // As AG_TcpManager.SendStartAllHeroLearning builds its request: element tables first, then
    // CreateVectorOfTables, then the outer table, Finish and SizedByteArray.
    static byte[] BuildStartAllHeroLearning(Dictionary<uint, uint> learningDic)
    {
        // The builder starts at one byte and grows as needed. FlatBuffers builds bottom-up, so
        // each element table is finished before the vector of their offsets, and the vector before
        // the outer table that points to it.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var list = new Offset<HeroLearningInfo>[learningDic.Count];
        int i = 0;
        foreach (uint key in learningDic.Keys)
        {
            // Each dictionary key becomes a LearningID and its value a HeroID, in the dictionary's
            // enumeration order.
            list[i] = HeroLearningInfo.CreateHeroLearningInfo(fbb, key, learningDic[key]);
            i++;
        }
        VectorOffset vectorOffset = fbb.CreateVectorOfTables(list);
        var all = StartAllHeroLearning.CreateStartAllHeroLearning(fbb, vectorOffset);
        fbb.Finish(all.Value);
        // SizedByteArray copies out only the finished message, without the builder's unused
        // leading space.
        return fbb.SizedByteArray();
    }

    [Fact]
    public void RequestBuiltAsTheClientBuildsItReadsBack()
    {
        byte[] body = BuildStartAllHeroLearning(new Dictionary<uint, uint> { { 1, 1001 }, { 2, 1002 } });

        var request = StartAllHeroLearning.GetRootAsStartAllHeroLearning(new ByteBuffer(body));
        // Two entries went in, { 1, 1001 } and { 2, 1002 }, so the first reads LearningID 1 and
        // the second reads HeroID 1002.
        Assert.Equal(2, request.LearningInfoLength);
        Assert.Equal(1u, request.LearningInfo(0).Value.LearningID);
        Assert.Equal(1002u, request.LearningInfo(1).Value.HeroID);

        // SendLoginPlayer: a string built before its table.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        // The string has to be created before Login.CreateLogin starts its table, since nested
        // objects cannot be built inside an open table.
        var tokenOffset = fbb.CreateString("token-7");
        var offset = Login.CreateLogin(fbb, 77, tokenOffset);
        fbb.Finish(offset.Value);
        var login = Login.GetRootAsLogin(new ByteBuffer(fbb.SizedByteArray()));
        Assert.Equal(77u, login.PlayerID);
        Assert.Equal("token-7", login.Token);
    }

    [Fact]
    public void ReplyWithNestedTablesAndVectorReadsAsHandleAllMsgReadsIt()
    {
        // Reply 0x1304 as a server builds it: children with a nested ChildInfo and cooldown each.
        FlatBufferBuilder b = new FlatBufferBuilder(64);
        var name = b.CreateString("Ming");
        // ChildID 9000000001 is above the 32-bit unsigned maximum of 4294967295, so reading it
        // back checks the full 64-bit field.
        var child = ChildInfo.CreateChildInfo(b, ChildID: 9000000001UL, GirlID: 3, NameOffset: name, Sex: 1, Attack: 120, Intelligence: 80, Policy: 95, Charm: 60);
        var cooling = OperationColdingInfo.CreateOperationColdingInfo(b, 5, 2, 1700000000UL);
        var baby = BabyChildInfo.CreateBabyChildInfo(b, ChildOffset: child, Exp: 40, Level: 2, OperationInfoOffset: cooling, LevelLimit: 10, Visit: 1, LastVisit: 1699990000UL);
        var children = GetPlayerAllBabyChildReply.CreateChildrenVector(b, new[] { baby });
        var root = GetPlayerAllBabyChildReply.CreateGetPlayerAllBabyChildReply(b, RetCode: 0, AddCost: 200, ChildrenOffset: children, SeatLimit: 3);
        b.Finish(root.Value);
        byte[] msgBytes = b.SizedByteArray();

        // ClientMessageBack wraps the body; HandleAllMsg takes the root; PropGirl reads it.
        ByteBuffer bf = new ByteBuffer(msgBytes);
        var replay = GetPlayerAllBabyChildReply.GetRootAsGetPlayerAllBabyChildReply(bf);
        Assert.Equal(0u, replay.RetCode);
        Assert.Equal(3, replay.SeatLimit);
        Assert.Equal(200, replay.AddCost);
        Assert.Equal(1, replay.ChildrenLength);
        BabyChildInfo got = replay.Children(0).Value;
        Assert.Equal(10, got.LevelLimit);
        Assert.Equal(1699990000UL, got.LastVisit);
        ChildInfo info = got.Child.Value;
        Assert.Equal(9000000001UL, info.ChildID);
        Assert.Equal("Ming", info.Name);
        // Worked through: 120 + 80 + 95 + 60 = 355 across the four stats.
        Assert.Equal(355u, info.Attack + info.Intelligence + info.Policy + info.Charm);
        OperationColdingInfo operation = got.OperationInfo.Value;
        Assert.Equal(2, operation.TimesAvailable);
        Assert.Equal(1700000000UL, operation.AvailableTime);
    }

    [Fact]
    public void FieldsLeftOutReadAsDefaults()
    {
        // A failed reply carries only its RetCode: nested tables read as null, vectors as empty.
        FlatBufferBuilder b = new FlatBufferBuilder(1);
        // Only RetCode 257 is written, so the absent Player table reads back as having no value.
        b.Finish(GetPlayerInfoReply.CreateGetPlayerInfoReply(b, RetCode: 257).Value);
        var reply = GetPlayerInfoReply.GetRootAsGetPlayerInfoReply(new ByteBuffer(b.SizedByteArray()));
        Assert.Equal(257u, reply.RetCode);
        Assert.False(reply.Player.HasValue);

        b = new FlatBufferBuilder(1);
        b.Finish(GetPlayerAllItemReply.CreateGetPlayerAllItemReply(b).Value);
        // An item reply built with no vector reads back with an ItemLength of 0.
        Assert.Equal(0, GetPlayerAllItemReply.GetRootAsGetPlayerAllItemReply(new ByteBuffer(b.SizedByteArray())).ItemLength);
    }
}
