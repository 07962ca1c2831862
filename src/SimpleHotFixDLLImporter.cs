using UnityEngine;

public class SimpleHotFixDLLImporter : HotFixDLLImporter
{
    public SimpleHotFixDLLImporter(MonoBehaviour mono) : base(mono)
    {
    }

    /// <summary>
    /// just archive the dll and store it into <see cref="UnityEngine.Application.streamingAssetsPath"/>
    /// or call the reader's methods.
    /// </summary>
    /// <returns></returns>
    protected override byte[] ImportDLL()
    {
        // Both paths point under StreamingAssets/hotfix.
        var filename = Application.streamingAssetsPath + "/" + "hotfix/HotFix_Project.dll";
        return LoadBytes(filename);
    }

    protected override byte[] ImportPDB()
    {
        var filename = Application.streamingAssetsPath + "/" + "hotfix/HotFix_Project.pdb";
        return LoadBytes(filename);
    }
}
