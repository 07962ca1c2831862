using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Reads the small text settings files (AppConfig, server lists) into a flat dictionary.
/// Format, one entry a line:
///   [Section]        starts a section
///   Name=Value       stored under "/Name" before any section, else under "/Section/Name"
///   # ..., ; ... or // ...  comment
/// Names and values are trimmed; blank lines and lines without '=' are skipped.
/// </summary>
public static class TinyConfig
{
    /// <param name="overwrite">When true a later line of the same name replaces the earlier
    /// value; when false the first one is kept.</param>
    public static void ReadConfigs(byte[] data, Dictionary<string, string> configs, bool overwrite)
    {
        string section = string.Empty;
        using (StreamReader sr = new StreamReader(new MemoryStream(data), Encoding.UTF8))
        {
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#") || line.StartsWith(";") || line.StartsWith("//"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int n = line.IndexOf('=');
                if (n <= 0)
                {
                    continue;
                }
                string name = line.Substring(0, n).Trim();
                string value = line.Substring(n + 1).Trim();
                string key = section.Length == 0 ? "/" + name : "/" + section + "/" + name;
                if (overwrite || !configs.ContainsKey(key))
                {
                    configs[key] = value;
                }
            }
        }
    }
}
