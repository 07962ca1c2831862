using System;
using System.Text;

/// <summary>
/// A game version file: "GameVersion|PackageVersion", for example "1.0.2|1.0.2.15". The game
/// version names the program, the package version the downloaded resources. Versions are dotted
/// numbers; "0.0.0.0" means none.
/// </summary>
public class VersionInfo
{
    public string GameVersion = "0.0.0.0";
    public string PackageVersion = "0.0.0.0";

    public void Load(byte[] data)
    {
        if (data == null)
        {
            return;
        }
        string[] parts = Encoding.UTF8.GetString(data).Trim().Split('|');
        if (parts.Length > 0 && parts[0].Trim().Length > 0)
        {
            GameVersion = parts[0].Trim();
        }
        if (parts.Length > 1 && parts[1].Trim().Length > 0)
        {
            PackageVersion = parts[1].Trim();
        }
    }

    /// <summary>
    /// Compares dotted versions part by part as numbers; a missing part counts as 0.
    /// Returns above 0 when a is newer, 0 when equal, below 0 when b is newer.
    /// </summary>
    public static int Compare(string a, string b)
    {
        string[] pa = (a ?? string.Empty).Split('.');
        string[] pb = (b ?? string.Empty).Split('.');
        int n = Math.Max(pa.Length, pb.Length);
        for (int i = 0; i < n; i++)
        {
            long va = 0;
            long vb = 0;
            if (i < pa.Length)
            {
                long.TryParse(pa[i], out va);
            }
            if (i < pb.Length)
            {
                long.TryParse(pb[i], out vb);
            }
            if (va != vb)
            {
                return va > vb ? 1 : -1;
            }
        }
        return 0;
    }

    static int Compare(VersionInfo a, VersionInfo b)
    {
        int c = Compare(a.GameVersion, b.GameVersion);
        if (c != 0)
        {
            return c;
        }
        return Compare(a.PackageVersion, b.PackageVersion);
    }

    public static bool operator >(VersionInfo a, VersionInfo b)
    {
        return Compare(a, b) > 0;
    }

    public static bool operator <(VersionInfo a, VersionInfo b)
    {
        return Compare(a, b) < 0;
    }
}
