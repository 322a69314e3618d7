// Stand-in: the state of the Windows host and of the mouse, kept in one key=value file named by
// the environment variable FWU_HOST (the README's start uses stubs/host.ini). It is read on every
// query and written back on every change.
using System;
using System.Collections.Generic;
using System.IO;

static class HostFile
{
    static readonly object gate = new object();

    static string Path
    {
        get { return Environment.GetEnvironmentVariable("FWU_HOST"); }
    }

    public static string Get(string key)
    {
        lock (gate)
        {
            foreach (string line in File.ReadAllLines(Path))
                if (line.StartsWith(key + "="))
                    return line.Substring(key.Length + 1);
            return "";
        }
    }

    public static void Set(string key, string value)
    {
        lock (gate)
        {
            List<string> lines = new List<string>(File.ReadAllLines(Path));
            int i = lines.FindIndex(l => l.StartsWith(key + "="));
            if (i < 0)
                lines.Add(key + "=" + value);
            else
                lines[i] = key + "=" + value;
            File.WriteAllLines(Path, lines);
        }
    }
}
