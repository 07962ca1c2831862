using System.Collections.Generic;
using System.IO;

/// <summary>
/// The bundle dependency list (StreamingAssets dependencies.txt), one bundle a line:
/// "bundle|dependency1|dependency2|...". Lines with no dependency may be left out.
/// </summary>
public class ResourceBundleDependencies
{
    public Dictionary<string, string[]> m_dependencies = new Dictionary<string, string[]>();

    public void LoadFromText(byte[] data)
    {
        using (StreamReader sr = new StreamReader(new MemoryStream(data)))
        {
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                string[] parts = line.Trim().Split('|');
                if (parts.Length < 2 || parts[0].Length == 0)
                {
                    continue;
                }
                List<string> deps = new List<string>();
                for (int i = 1; i < parts.Length; i++)
                {
                    if (parts[i].Length > 0)
                    {
                        deps.Add(parts[i]);
                    }
                }
                m_dependencies[parts[0]] = deps.ToArray();
            }
        }
    }

    /// <summary>
    /// The direct and indirect dependencies of a bundle, each once; null when it has none listed.
    /// </summary>
    public string[] GetAllDependencies(string bundleName)
    {
        string[] direct;
        if (!m_dependencies.TryGetValue(bundleName, out direct))
        {
            return null;
        }
        List<string> all = new List<string>();
        Queue<string> open = new Queue<string>(direct);
        while (open.Count > 0)
        {
            string dep = open.Dequeue();
            if (dep == bundleName || all.Contains(dep))
            {
                continue;
            }
            all.Add(dep);
            string[] sub;
            if (m_dependencies.TryGetValue(dep, out sub))
            {
                foreach (string s in sub)
                {
                    open.Enqueue(s);
                }
            }
        }
        return all.ToArray();
    }
}
