/*
 * Holds a table read from a binary blob: a row-major grid of typed cells plus a byte buffer of
 * length-prefixed UTF-8 strings. Load(byte[]) fills both. A string cell keeps its offset into the
 * buffer in its float value, and GetString(int) decodes it. Row 0 holds the field names, so
 * CacheFieldNameFieldIndex must run after loading and before any getter that takes a field name.
 * Every getter reads cell (row, field) at index row * FieldCount + field.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

public class BinaryArrayTable{
    public enum ENValueType{
        valueNone   = 0,
        valueString = 1,
        valueInt    = 2,
        valueFloat  = 3
    };
    /// <summary>
    /// m_type is an ENValueType code. m_value holds the number, or for a string the byte offset
    /// into m_stringBuffer. Integers pass through float, so those beyond 2^24 in magnitude come
    /// back rounded.
    /// </summary>
    public struct Data  {
        public float m_value;
        public int m_type;
    }

    struct StringData{
        int m_stringSize;
    };
    
    /// <summary>
    /// Stays null until CacheFieldNameFieldIndex builds it; the name-based getters look columns up
    /// here.
    /// </summary>
    Dictionary<string, int> m_cachedFieldName2Index = null;
    byte[] m_stringBuffer = null;  //字符串数据
    Data[] m_2dArray = null;  //2维数据
    int m_lineCount = 0;
    int m_fieldCount = 0;
    string m_fileName;

    int getSize(){
        return m_lineCount;
    }
    public BinaryArrayTable() {
        
    }

    /// <summary>
    /// Reads a four-byte little-endian length and skips three more bytes before decoding. For
    /// stringid 16 the length sits in bytes 16 to 19 and the text starts at byte 23.
    /// </summary>
    public string GetString(int stringid)  {
        int offset = stringid;
        int strlen = m_stringBuffer[offset ++] |
            m_stringBuffer[offset ++]<<8 |
            m_stringBuffer[offset ++]<<16|
            m_stringBuffer[offset ++]<<24;
        offset += 3;//对齐
        return UTF8Encoding.UTF8.GetString(m_stringBuffer, offset, strlen);
    }
    
    public bool Load(string filename) {
        m_fileName = filename;
        return false;
    }

    public void CacheFieldNameFieldIndex() {
        m_cachedFieldName2Index = new Dictionary<string, int>();
        m_cachedFieldName2Index.Clear();

        for (int i = 0; i < m_fieldCount; ++ i)
        {
            // Names come from the cells of row 0, and a duplicate name maps to its last column.
            string name = GetString(0, i);
            if (m_cachedFieldName2Index.ContainsKey(name))
                m_cachedFieldName2Index[name] = i;
            else
                m_cachedFieldName2Index.Add(name, i);
        }
    }

    public void ClearCacheFieldNameIndex() {
        m_cachedFieldName2Index.Clear();
        m_cachedFieldName2Index = null;
    }

    /// <summary>
    /// An unknown name leaves fieldIdx at 0, so it reads the first column.
    /// </summary>
    public int FieldName2Index(string name) {
        int fieldIdx = 0;
        m_cachedFieldName2Index.TryGetValue(name, out fieldIdx);
        return fieldIdx;
    }

    public int GetInt(int row,int fieldIdx)  {
        Data d = m_2dArray[row*m_fieldCount+fieldIdx];
        return (int)(d.m_value);
    }
    public float GetFloat(int row, int fieldIdx)  {
        Data d = m_2dArray[row * m_fieldCount + fieldIdx];
        return d.m_value;
    }

    /// <summary>
    /// A cell that is not a string yields an empty string; its number is not converted.
    /// </summary>
    public string GetString(int row,int fieldIdx)  {
        Data d = m_2dArray[row*m_fieldCount+fieldIdx];
        if (d.m_type != (int)ENValueType.valueString)
            return string.Empty;
        return GetString((int)d.m_value);
    }

    public int GetInt(int row,string fieldName)  {
        Data d = m_2dArray[row*m_fieldCount+ FieldName2Index(fieldName)];
        return (int)(d.m_value);
    }
    public float GetFloat(int row,string fieldName)  {
        Data d = m_2dArray[row * m_fieldCount + FieldName2Index(fieldName)];
        return d.m_value;
    }

    public string GetString(int row,string fieldName)  {
        Data d = m_2dArray[row*m_fieldCount+FieldName2Index(fieldName)];
        if (d.m_type != (int)ENValueType.valueString)
            return string.Empty;
        return GetString((int)d.m_value);
    }

    public BinaryArrayTable.Data GetValueData(int row, string fieldName) {
        Data d = m_2dArray[row * m_fieldCount + FieldName2Index(fieldName)];
        return d;
    }

    public int GetInt(BinaryArrayTable.Data d)
    {
        return (int)(d.m_value);
    }
    public float GetFloat(BinaryArrayTable.Data d)
    {
        return d.m_value;
    }

    public string GetString(BinaryArrayTable.Data d)
    {
        if (d.m_type != (int)ENValueType.valueString)
            return string.Empty;
        return GetString((int)d.m_value);
    }

    public bool Load(byte[] datas) {
        //载入文件
        BinaryStream stream = BinaryStream.Create(datas, datas.Length, 0, false);

        // The tag picks the cell layout. "BAT_" means 16 bytes per cell and "TIN_" means 5. Any
        // other tag leaves binIdent at -1 and is read with the 5-byte layout.
        string fileIndent = stream.ReadUTF8(4);
        int binIdent = -1;

        if (fileIndent == "BAT_") {
            binIdent = 0;
        }
        else if (fileIndent == "TIN_") {
            binIdent = 1;
        }

        m_lineCount = stream.ReadInt32();
        m_fieldCount = stream.ReadInt32();

        // For example, 10 rows by 4 fields gives 40 cells.
        m_2dArray = new Data[m_lineCount * m_fieldCount];

        Data data = new Data();
        for (int r = 0; r < m_lineCount; ++r) {
            for (int c = 0; c < m_fieldCount; ++c) {
                // Each cell holds an int, a float, a string offset and a type, and all four are
                // always read. The type then picks which one becomes m_value, and an unknown type
                // stores 0.
                if (binIdent == 0) {
                    //string buffer head
                    float nextblock = stream.ReadInt32();
                    float fvalue = stream.ReadFloat();
                    float svalue = stream.ReadInt32();
                    int t = stream.ReadInt32();
                    data.m_type = t;
                    if (t == (int)ENValueType.valueInt)
                        data.m_value = nextblock;
                    else if (t == (int)ENValueType.valueString)
                        data.m_value = svalue;
                    else if (t == (int)ENValueType.valueFloat)
                        data.m_value = fvalue;
                    else
                        data.m_value = 0;
                } else {
                    //类型
                    data.m_type = stream.ReadByte();
                    // The type byte is followed directly by the float, which is stored whatever
                    // the type is.
                    data.m_value = stream.ReadFloat();
                }

                // Data is a struct, so this assignment copies it. With 4 fields, row 2 column 1
                // lands at index 9.
                m_2dArray[r * m_fieldCount + c] = data;
            }
        }

        {//载入字符串集
            // The string block follows the grid. A size of 0 or less leaves m_stringBuffer as it
            // was.
            int datasize = stream.ReadInt32();
            if (datasize > 0)
                m_stringBuffer = stream.ReadBuffer(datasize);
        }

        stream.Release();
        return true;
    }
    public int RowCount
    {
        get {
            return m_lineCount;
        }
    }
    public int FieldCount
    {
        get {
            return m_fieldCount;
        }
    }
}
