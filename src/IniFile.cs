/*
 * Reads and writes key=value settings grouped in [section] blocks of a UTF-8 text file beside the
 * executable, with the same name and an .ini extension. Each read and each write reloads the whole
 * file and locates the key through FindKey. Each write then rewrites the entire file, so nothing
 * but the path is kept between calls. Section and key names match ignoring case and surrounding
 * whitespace. The typed helpers convert through strings and fall back to the caller's default when
 * a key is absent or does not parse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DummyFileMaker
{
    /// <summary>
    /// EXE と同名の INI ファイル（[セクション] / キー=値、UTF-8）を読み書きする。
    /// </summary>
    public class IniFile
    {
        private readonly string _path;

        public IniFile()
        {
            string exePath = System.Reflection.Assembly.GetEntryAssembly()?.Location
                             ?? System.Windows.Forms.Application.ExecutablePath;

            _path = Path.ChangeExtension(exePath, ".ini"); // 同名INIをEXE横に置く
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int sectionEnd;
            int index = FindKey(lines, section, key, out sectionEnd);
            if (index < 0) return defaultValue;

            string line = lines[index];
            // Everything after the first '=' is the value, so a value may itself contain '='; for
            // example, "Path = a=b " yields "a=b".
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        public bool ReadBool(string section, string key, bool defaultValue)
        {
            bool value;
            // Passing an empty default makes TryParse fail for a missing key, so both missing and
            // unparsable values return defaultValue.
            return bool.TryParse(ReadString(section, key, string.Empty), out value) ? value : defaultValue;
        }

        public long ReadLong(string section, string key, long defaultValue)
        {
            long value;
            return long.TryParse(ReadString(section, key, string.Empty), NumberStyles.Integer, CultureInfo.InvariantCulture, out value)
                ? value
                : defaultValue;
        }

        public void WriteString(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int sectionEnd;
            int index = FindKey(lines, section, key, out sectionEnd);
            string line = key + "=" + value;

            if (index >= 0)
            {
                lines[index] = line;
            }
            else if (sectionEnd >= 0)
            {
                // sectionEnd points just after the section's last non-blank line, so the new key
                // lands before any trailing blank lines or the next header.
                lines.Insert(sectionEnd, line);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(line);
            }

            File.WriteAllLines(_path, lines, Encoding.UTF8);
        }

        public void WriteBool(string section, string key, bool value)
        {
            WriteString(section, key, value.ToString());
        }

        public void WriteLong(string section, string key, long value)
        {
            WriteString(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        private List<string> ReadLines()
        {
            return File.Exists(_path)
                ? new List<string>(File.ReadAllLines(_path, Encoding.UTF8))
                : new List<string>();
        }

        // section 内の key の行番号（無ければ -1）。sectionEnd は section の最後の行の次（section が無ければ -1）
        private static int FindKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;

            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    inSection = string.Equals(t.Substring(1, t.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    // Setting sectionEnd right after the header lets a key be inserted into a
                    // section that has no entries yet; each non-blank line inside the section then
                    // moves it forward.
                    if (inSection) sectionEnd = i + 1;
                    continue;
                }

                if (!inSection || t.Length == 0) continue;
                sectionEnd = i + 1;

                int eq = t.IndexOf('=');
                // The check eq > 0 skips lines that begin with '=', and the first matching key
                // found is returned.
                if (eq > 0 && string.Equals(t.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }

            return -1;
        }
    }
}
