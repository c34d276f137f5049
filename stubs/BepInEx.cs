// Stand-in for the BepInEx loader (not served by any registry): the plugin attribute, the IL2CPP plugin base,
// a plain .cfg config file and a console log. The host sets Paths.ConfigPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx.Configuration;
using BepInEx.Logging;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// This stub drops the Version argument, whereas BepInEx's attribute keeps it as a Version
        /// property.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version) => (this.GUID, this.Name) = (GUID, Name);

        public string GUID { get; }
        public string Name { get; }
    }

    public static class Paths
    {
        public static string ConfigPath { get; set; }
    }
}

namespace BepInEx.IL2CPP
{
    public abstract class BasePlugin
    {
        protected BasePlugin()
        {
            var info = GetType().GetCustomAttribute<BepInPlugin>();
            Config = new ConfigFile(Path.Combine(Paths.ConfigPath, info.GUID + ".cfg"));
            Log = new ManualLogSource(info.Name);
        }

        public ConfigFile Config { get; }
        public ManualLogSource Log { get; }

        public abstract void Load();
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        public ConfigFile(string path) => ConfigFilePath = path;

        public string ConfigFilePath { get; }

        // Reads Key = Value under [Section]; a missing key is written with its default at the end of its section.
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue)
        {
            // This stub reads the file again on every Bind, unlike BepInEx, which loads it once
            // and keeps the entries in memory.
            var lines = File.Exists(ConfigFilePath) ? File.ReadAllLines(ConfigFilePath).ToList() : new List<string>();
            int start = lines.FindIndex(l => l.Trim() == $"[{section}]"), i = start + 1;
            if (start < 0)
            {
                lines.Add($"[{section}]");
                i = lines.Count;
            }
            for (; i < lines.Count && !lines[i].TrimStart().StartsWith('['); i++)
            {
                var pair = lines[i].Split('=', 2);
                if (pair.Length == 2 && pair[0].Trim() == key)
                {
                    return new ConfigEntry<T> { Value = (T)Convert.ChangeType(pair[1].Trim(), typeof(T), CultureInfo.InvariantCulture) };
                }
            }
            lines.Insert(i, $"{key} = {Convert.ToString(defaultValue, CultureInfo.InvariantCulture)}");
            File.WriteAllLines(ConfigFilePath, lines);
            return new ConfigEntry<T> { Value = defaultValue };
        }
    }

    public class ConfigEntry<T>
    {
        public T Value { get; set; }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public ManualLogSource(string sourceName) => SourceName = sourceName;

        public string SourceName { get; }

        /// <summary>
        /// This stub writes straight to the console, whereas BepInEx passes log events to its
        /// registered listeners.
        /// </summary>
        void Log(string level, object data) => Console.WriteLine($"[{level,-7}: {SourceName}] {data}");

        public void LogMessage(object data) => Log("Message", data);
        public void LogInfo(object data) => Log("Info", data);
        public void LogDebug(object data) => Log("Debug", data);
        public void LogWarning(object data) => Log("Warning", data);
        public void LogError(object data) => Log("Error", data);
        public void LogFatal(object data) => Log("Fatal", data);
    }
}
