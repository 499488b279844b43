// Stand-in for the maker's ConfigSupport library: the application's settings (key -> serializable
// object), kept in a file beside the executable so that they last across a restart. Loaded at first
// use; Save() writes them with BinaryFormatter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ConfigSupport
{
    public class ConfigManager
    {
        /// <summary>The settings file: ParamManager.config beside the executable.</summary>
        public static readonly string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamManager.config");

        private static ConfigManager instance;
        private static readonly object sync = new object();
        private readonly Dictionary<string, object> values;

        private ConfigManager(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public static ConfigManager getConfiguration()
        {
            lock (sync)
            {
                return instance ?? (instance = new ConfigManager(Load()));
            }
        }

        private static Dictionary<string, object> Load()
        {
            if (!File.Exists(FilePath)) return new Dictionary<string, object>();
            using (var stream = File.OpenRead(FilePath))
            {
                return (Dictionary<string, object>)new BinaryFormatter().Deserialize(stream);
            }
        }

        /// <summary>The value stored under <paramref name="key"/>, or null.</summary>
        public object getConfig(string key)
        {
            lock (sync)
            {
                object value;
                return values.TryGetValue(key, out value) ? value : null;
            }
        }

        /// <summary>Stores <paramref name="value"/> under <paramref name="key"/>, replacing any earlier value.</summary>
        public void AddConfig(string key, object value)
        {
            lock (sync) values[key] = value;
        }

        public void Remove(string key)
        {
            lock (sync) values.Remove(key);
        }

        /// <summary>Writes every value to the settings file.</summary>
        public void Save()
        {
            lock (sync)
            {
                using (var stream = File.Create(FilePath))
                {
                    new BinaryFormatter().Serialize(stream, values);
                }
            }
        }
    }
}
