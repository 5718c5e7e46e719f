using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;

namespace ProcLauncherInfra.Parsers
{
    /// <summary>
    /// Reads an INI file into its sections in file order. A section whose lines are all key=value
    /// pairs becomes an OrderedDictionary; any other section (a sequence) becomes a List of its
    /// lines. Lines are trimmed; blank lines and lines starting with ';' or '#' are skipped. In a
    /// value, __KEY__ is replaced by the value of a key defined before it, e.g. DEVICE_PATH_OR_IP=1.2
    /// then DEVICE=--device __DEVICE_PATH_OR_IP__ gives DEVICE=--device 1.2.
    /// </summary>
    public class IniParser
    {
        public OrderedDictionary ParseFromFile(string filePath)
        {
            var sectionLines = new OrderedDictionary();
            List<string> currentLines = null;

            foreach (var rawLine in File.ReadAllLines(filePath))
            {
                var line = rawLine.Trim();

                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                {
                    continue;
                }

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    var sectionName = line.Substring(1, line.Length - 2).Trim();

                    if (!sectionLines.Contains(sectionName))
                    {
                        sectionLines[sectionName] = new List<string>();
                    }

                    currentLines = (List<string>)sectionLines[sectionName];
                    continue;
                }

                // Lines before the first section header belong to no section.
                currentLines?.Add(line);
            }

            var sections = new OrderedDictionary();
            var variables = new Dictionary<string, string>();

            foreach (string sectionName in sectionLines.Keys)
            {
                var lines = (List<string>)sectionLines[sectionName];

                if (lines.Count == 0 || lines.Any(l => !l.Contains("=")))
                {
                    sections[sectionName] = lines;
                    continue;
                }

                var keyValues = new OrderedDictionary();

                foreach (var line in lines)
                {
                    var separator = line.IndexOf('=');
                    var key = line.Substring(0, separator).Trim();
                    var value = line.Substring(separator + 1).Trim();

                    foreach (var variable in variables)
                    {
                        value = value.Replace($"__{variable.Key}__", variable.Value);
                    }

                    variables[key] = value;
                    keyValues[key] = value;
                }

                sections[sectionName] = keyValues;
            }

            return sections;
        }
    }
}
