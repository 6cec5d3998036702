/*
 * Reads and rewrites single key=value entries of an ini file, keeping every other line and its
 * order as it stands. Each call loads the whole file again, so nothing is cached between calls and
 * edits made by others are seen. Both ReadValue and WriteValue hand the lines to Find, which
 * matches section and key without regard to case and after trimming. Find also reports where a new
 * key belongs. WriteValue then replaces the line, inserts the new entry, or appends a new section
 * at the end of the file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Setting
{
    // An ini file read and written line by line, in UTF-8; what is not read or written is kept as it stands.
    public class IniFile
    {
        private string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void WriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int end;
            // Find gives the key's line, or else in end the place after the section's last entry,
            // or -1 in both when the section is missing.
            int found = Find(lines, Section, Key, out end);
            if (found >= 0)
                lines[found] = Key + "=" + Value;
            else if (end >= 0)
                lines.Insert(end, Key + "=" + Value);
            else
            {
                // A missing section is always appended at the end of the file, after whatever the
                // last line is.
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            File.WriteAllLines(path, lines);
        }

        public string ReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
                return "";
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int end;
            int found = Find(lines, Section, Key, out end);
            // Only the first '=' splits the line, so "k= a=b " reads as "a=b"; a missing file,
            // section or key all read as "".
            return found < 0 ? "" : lines[found].Substring(lines[found].IndexOf('=') + 1).Trim();
        }

        // The line of Key in Section, or -1; end is the line after the section's last entry, or -1 with no such section.
        private static int Find(List<string> lines, string Section, string Key, out int end)
        {
            int found = -1;
            bool inside = false;
            end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // A second header with the same name makes inside true again, so entries there
                    // also move end and can match.
                    inside = string.Equals(line.Substring(1, line.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
                    // A section with no entries yet still gets end just below its header, so a new
                    // key lands there.
                    if (inside && end < 0)
                        end = i + 1;
                    continue;
                }
                // Blank lines never move end, so an entry is inserted before the blank line that
                // ends a section.
                if (!inside || line.Length == 0)
                    continue;
                end = i + 1;
                int eq = line.IndexOf('=');
                // eq > 0 means a line starting with '=' never matches; with a duplicate key, only
                // the first one is read or replaced.
                if (found < 0 && eq > 0 && string.Equals(line.Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    found = i;
            }
            return found;
        }
    }
}
