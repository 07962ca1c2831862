using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

// The generic loaders nothing in the game reaches yet: ConfigBase (with JsonSerializer) and BinaryArrayTable.
public class TablesTests
{
    [Fact]
    public void ConfigBaseTableLoadsJsonRowsAndLooksThemUpByPrimaryKey()
    {
        SingleConfigDB db = new SingleConfigDB("tables-test-single");
        Assert.True(db.OnDeserializeReady("[{\"key\":3,\"name\":\"three\"},{\"key\":5,\"name\":\"five\"}]"));
        Assert.Equal("five", db.GetDataByID(5).name);
        Assert.Equal(2, db.GetEntireCache().Count);
        Assert.Null(db.GetDataByID(4).name);    // missing key: logged, default row
    }

    [Fact]
    public void ConfigBaseFileThatFailsToParseThrows()
    {
        SingleConfigDB db = new SingleConfigDB("tables-test-broken");
        Assert.ThrowsAny<Exception>(() => db.OnDeserializeReady("[{\"key\":3,"));
    }

    // A "TIN_" file: 2 rows x 2 fields, each cell a type byte and a float; row 0 holds the field names as
    // offsets into the string buffer (Int32 length, 3 pad bytes, UTF-8).
    static byte[] TinFile()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        w.Write(Encoding.UTF8.GetBytes("TIN_"));
        w.Write(2); w.Write(2);
        w.Write((byte)BinaryArrayTable.ENValueType.valueString); w.Write(0f);
        w.Write((byte)BinaryArrayTable.ENValueType.valueString); w.Write(9f);
        w.Write((byte)BinaryArrayTable.ENValueType.valueInt); w.Write(7f);
        w.Write((byte)BinaryArrayTable.ENValueType.valueFloat); w.Write(2.5f);
        byte[] strings = { 2, 0, 0, 0, 0, 0, 0, (byte)'i', (byte)'d', 2, 0, 0, 0, 0, 0, 0, (byte)'h', (byte)'p' };
        w.Write(strings.Length); w.Write(strings);
        return ms.ToArray();
    }

    [Fact]
    public void BinaryArrayTableLoadsCellsAndFindsFieldsByName()
    {
        BinaryArrayTable t = new BinaryArrayTable();
        Assert.True(t.Load(TinFile()));
        t.CacheFieldNameFieldIndex();
        Assert.Equal(2, t.RowCount);
        Assert.Equal("hp", t.GetString(0, 1));
        Assert.Equal(7, t.GetInt(1, "id"));
        Assert.Equal(2.5f, t.GetFloat(1, "hp"));
        Assert.Equal(string.Empty, t.GetString(1, "id"));   // not a string cell
    }

    // A "BAT_" file: each cell four 4-byte values, an Int32, a float, the Int32 string offset and the type.
    [Fact]
    public void BinaryArrayTableReadsEachCellOfTheFourValueLayoutFromItsOwnSlot()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        w.Write(Encoding.UTF8.GetBytes("BAT_"));
        w.Write(1); w.Write(3);
        w.Write(7); w.Write(0f); w.Write(0); w.Write((int)BinaryArrayTable.ENValueType.valueInt);
        w.Write(0); w.Write(2.5f); w.Write(0); w.Write((int)BinaryArrayTable.ENValueType.valueFloat);
        w.Write(9); w.Write(9f); w.Write(9); w.Write((int)BinaryArrayTable.ENValueType.valueNone);
        w.Write(0);
        BinaryArrayTable t = new BinaryArrayTable();
        Assert.True(t.Load(ms.ToArray()));
        Assert.Equal(7, t.GetInt(0, 0));
        Assert.Equal(2.5f, t.GetFloat(0, 1));
        Assert.Equal(0f, t.GetFloat(0, 2));   // a cell of no value type holds no number, not the cell before's
    }
}
