/*
 * Reads a file's bytes through FileReader and passes them through an Encrypt or Decrypt transform
 * supplied by a subclass. The result is either written back over the same file or returned to the
 * caller. FileReader can also pull the hot-fix DLL and PDB out of an asset bundle. XorEncrytion
 * XORs each byte in place with a fixed key, so applying it twice restores the input.
 */
using System.IO;
using UnityEngine;
/// <summary>
/// this is only a demo of how to encrypt a file.
/// </summary>

public abstract class EncryptionBase
{
    protected FileReader _fileReader;
    protected EncryptionBase(FileReader fileReader)
    {
        _fileReader = fileReader;
    }

    public abstract byte[] Encrypt(byte[] content);
    public abstract byte[] Decrypt(byte[] content);

    /// <summary>
    /// Encrypts the file in place; if ReadFile returns null because the file is missing, nothing is
    /// written and false comes back.
    /// </summary>
    public bool EncryptFile(string filename)
    {
        var encryptedContent = HandleFile(filename, Encrypt);
        if(encryptedContent != null)
        {
            _fileReader.WriteFile(filename, encryptedContent);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the decoded bytes without writing them, so the file on disk stays encrypted.
    /// </summary>
    public byte[] DecryptFile(string filename)
    {
        return HandleFile(filename, Decrypt);
    }

    private byte[] HandleContent(byte[] content, System.Func<byte[], byte[]> handler)
    {
        return handler(content);
    }

    private byte[] HandleFile(string filename, System.Func<byte[], byte[]> handler)
    {
        var content = _fileReader.ReadFile(filename);
        if (content != null)
        {
            return HandleContent(content, handler);
        }

        return null;
    }
}

public class FileReader
{
    public virtual byte[] ReadFile(string filename)
    {
        if (File.Exists(filename))
        {
            using (FileStream fsRead = new FileStream(filename, FileMode.Open))
            {
               long numBytes = fsRead.Length;
                byte[] bytes = new byte[numBytes];
                // Reads the whole file with one call into a buffer sized from the stream length;
                // the length is cast to int for the read count.
                fsRead.Read(bytes, 0, (int)numBytes);
                fsRead.Close();

                return bytes;
            }            
        }
        else
        {
            Debug.LogErrorFormat("read file {0} failed", filename);
        }

        return null;
    }

    public virtual void WriteFile(string filename, byte[] content)
    {
        using (var fs = new FileStream(filename, FileMode.OpenOrCreate))
        {
            try
            {
                fs.Seek(0, SeekOrigin.Begin);
                fs.Write(content, 0, content.Length);
                fs.Close();
            }
            catch (System.Exception e)
            {
                Debug.LogErrorFormat("failed to write file with the filename {0}", filename);
                Debug.LogError(e.Message);
            }

        }
    }

    public virtual byte[] ReadHotFixDLLBytes(string filename)
    {
        // The filename argument is the asset bundle path; the asset inside it is looked up by the
        // fixed name in dllPath.
        return ReadBytesFromAssetBundle(filename, dllPath);
    }

    public virtual byte[] ReadHotFixPDBBytes(string filename)
    {
        return ReadBytesFromAssetBundle(filename, pdbPath);
    }
    /// <summary>
    /// read bytes from assetbundle
    /// </summary>
    /// <param name="bundleName"></param>
    /// <param name="assetName"></param>
    /// <returns></returns>
    protected virtual byte[] ReadBytesFromAssetBundle(string bundleName, string assetName)
    {        
        var assetbundle = AssetBundle.LoadFromFile(bundleName);
        var file = assetbundle.LoadAsset<TextAsset>(assetName);
        var bytes = file.bytes;
        // The bytes are taken before Unload(true), which unloads the bundle together with the
        // assets loaded from it.
        assetbundle.Unload(true);
        return bytes;        
    }

    static readonly string dllPath = "HotFix_Project.dll";
    static readonly string pdbPath = "HotFix_Project.pdb";
}

/// <summary>
/// a simple implement of encryption base that uses xor computer.
/// </summary>
public class XorEncrytion : EncryptionBase
{
    public XorEncrytion(FileReader fileReader) : base(fileReader)
    {
    }

    const byte xorCode = 3;
    public override byte[] Encrypt(byte[] content)
    {
        return InnerEncryt(content);
    }

    public override byte[] Decrypt(byte[] content)
    {
        return InnerEncryt(content);
    }

    /// <summary>
    /// Encrypt and Decrypt share this routine because XOR with the same key undoes itself; null
    /// input passes through as null.
    /// </summary>
    byte[] InnerEncryt(byte[] content)
    {
        if(content != null)
        {
            return EncryptProcess(content);
        }

        return null;
    }
    /// <summary>
    /// for each byte, we do the xor computer.
    /// </summary>
    /// <param name="content"></param>
    /// <returns></returns>
    byte[] EncryptProcess(byte[] content)
    {
        var count = content.Length;
        for (int i = 0; i < count; i++)
        {
            // The caller's array is changed in place and the same array is returned, so the input
            // no longer holds the original bytes afterwards.
            content[i] ^= xorCode;
        }

        return content;
    }
}
