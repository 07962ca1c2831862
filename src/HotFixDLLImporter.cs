/*
 * Gets the hot-fix assembly and its debug symbols as byte arrays from a subclass. Both are wrapped
 * in memory streams and loaded into an ILRuntime AppDomain, with a PDB reader so the symbols are
 * attached.
 */
using System.IO;
using Mono.Cecil.Pdb;
using UnityEngine;

public abstract class HotFixDLLImporter
{
    MonoBehaviour _mono;
    protected abstract byte[] ImportDLL();
    protected abstract byte[] ImportPDB();

    public HotFixDLLImporter(MonoBehaviour mono)
    {
        _mono = mono;
    }

    public void LoadHotFixAssembly(ILRuntime.Runtime.Enviorment.AppDomain domain)
    {
        var dll = ImportDLL();
        var pdb = ImportPDB();
        using (MemoryStream fs = new MemoryStream(dll))
        {
            using (MemoryStream p = new MemoryStream(pdb))
            {
                domain.LoadAssembly(fs, p, new PdbReaderProvider());
            }
        }
    }

    protected virtual byte[] LoadBytes(string filename)
    {
        var reader = new FileReader();
        // Chooses the PDB reader for names ending in ".pdb"; any other name is read as the DLL.
        return filename.EndsWith(".pdb") ? reader.ReadHotFixPDBBytes(filename) : reader.ReadHotFixDLLBytes(filename);
    }
}
