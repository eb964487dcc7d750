// Stand-in for BepInEx, the plug-in loader: the plug-in attributes, the config folder and real .cfg files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

namespace BepInEx
{
    public abstract class BaseUnityPlugin : Component
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// The stub drops guid, name and version, which BepInEx keeps on the attribute as GUID,
        /// Name and Version.
        /// </summary>
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        /// <summary>
        /// BepInEx also defines SoftDependency = 2 here; the stub has only HardDependency, and its
        /// constructor below keeps neither argument.
        /// </summary>
        public enum DependencyFlags
        {
            HardDependency = 1
        }

        public BepInDependency(string dependencyGuid, DependencyFlags flags)
        {
        }
    }

    public static class Paths
    {
        /// <summary>
        /// Publicly settable here so the example can choose the folder; in BepInEx the loader sets
        /// it.
        /// </summary>
        public static string ConfigPath { get; set; }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigDefinition
    {
        public string Section { get; }
        public string Key { get; }

        public ConfigDefinition(string section, string key)
        {
            Section = section;
            Key = key;
        }
    }

    public class ConfigDescription
    {
        public string Description { get; }

        public ConfigDescription(string description)
        {
            Description = description;
        }
    }

    public class ConfigEntry<T>
    {
        public T Value { get; set; }
    }

    public class ConfigFile
    {
        public string ConfigFilePath { get; }
        private Dictionary<string, string> read = new Dictionary<string, string>();
        private List<string> entries = new List<string>();

        public ConfigFile(string configPath, bool saveOnInit)
        {
            ConfigFilePath = configPath.Replace('\\', Path.DirectorySeparatorChar);
            if (File.Exists(ConfigFilePath))
            {
                string section = "";
                foreach (string rawLine in File.ReadAllLines(ConfigFilePath))
                {
                    string line = rawLine.Trim();
                    int equals = line.IndexOf('=');
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        section = line.Substring(1, line.Length - 2);
                    }
                    else if (!line.StartsWith("#") && equals > 0)
                    {
                        read[section + "\n" + line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                    }
                }
            }
            if (saveOnInit)
            {
                Save();
            }
        }

        public ConfigEntry<T> Bind<T>(ConfigDefinition configDefinition, T defaultValue, ConfigDescription configDescription)
        {
            ConfigEntry<T> entry = new ConfigEntry<T> { Value = defaultValue };
            string text;
            if (read.TryGetValue(configDefinition.Section + "\n" + configDefinition.Key, out text))
            {
                try
                {
                    entry.Value = (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
            }
            StringBuilder lines = new StringBuilder();
            lines.AppendLine("[" + configDefinition.Section + "]");
            if (configDescription.Description != "")
            {
                lines.AppendLine("# " + configDescription.Description);
            }
            lines.AppendLine("# Default value: " + Write(defaultValue));
            lines.AppendLine(configDefinition.Key + " = " + Write(entry.Value));
            entries.Add(lines.ToString());
            Save();
            return entry;
        }

        private static string Write(object value)
        {
            return value is bool ? value.ToString().ToLowerInvariant() : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFilePath));
            File.WriteAllText(ConfigFilePath, string.Join(Environment.NewLine, entries));
        }
    }
}
