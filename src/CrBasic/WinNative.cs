using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZalbeTra.CrBasic
{
    //
    // The private-profile (INI file) calls that ThSettings uses, written in managed code so that
    // they need no kernel32. Section and key names match without regard to case.
    //
    public static class WinNative
    {
        //
        // Copies the value of key in section into retVal and returns the count of characters
        // copied. A missing file, section or key copies def; a present but empty value gives 0.
        //
        public static int GetPrivateProfileString(string section, string key, string def,
            StringBuilder retVal, int size, string filePath)
        {
            string value = def;
            if (File.Exists(filePath))
            {
                string[] lines = File.ReadAllLines(filePath);
                int index = FindKey(lines, section, key, out int sectionEnd);
                if (index != -1)
                {
                    value = lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
                }
            }
            if (value == null) value = String.Empty;
            if (value.Length > size - 1) value = value.Substring(0, Math.Max(size - 1, 0));
            retVal.Length = 0;
            retVal.Append(value);
            return value.Length;
        }

        //
        // Replaces the line of key in section, or adds the key at the end of its section, or
        // adds the section at the end of the file.
        //
        public static bool WritePrivateProfileString(string section, string key, string value,
            string filePath)
        {
            try
            {
                List<string> lines = new List<string>();
                if (File.Exists(filePath)) lines.AddRange(File.ReadAllLines(filePath));
                int index = FindKey(lines, section, key, out int sectionEnd);
                string line = key + "=" + value;
                if (index != -1)
                {
                    lines[index] = line;
                }
                else if (sectionEnd != -1)
                {
                    lines.Insert(sectionEnd, line);
                }
                else
                {
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                File.WriteAllLines(filePath, lines.ToArray());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //
        // Returns the line index of key in section, or -1. sectionEnd is the index after the
        // section's last non-empty line, or -1 when there is no such section.
        //
        private static int FindKey(IList<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = String.Compare(line.Substring(1, line.Length - 2).Trim(), section, true) == 0;
                    if (inSection) sectionEnd = i + 1;
                    continue;
                }
                if (!inSection || line == String.Empty) continue;
                sectionEnd = i + 1;
                int ptr = line.IndexOf('=');
                if (ptr > 0 && String.Compare(line.Substring(0, ptr).Trim(), key, true) == 0)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
