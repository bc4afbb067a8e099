// Stand-in for Plugin.Settings: the phone's key-value store, kept in a JSON file under LocalApplicationData.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue);
        bool GetValueOrDefault(string key, bool defaultValue);
        bool AddOrUpdateValue(string key, string value);
        bool AddOrUpdateValue(string key, bool value);
    }
}

namespace Plugin.Settings
{
    using Plugin.Settings.Abstractions;

    public static class CrossSettings
    {
        public static ISettings Current { get; } = new Ajustes();

        class Ajustes : ISettings
        {
            static string Archivo => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Settings.json");

            Dictionary<string, string> Leer() => File.Exists(Archivo) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(Archivo)) : new Dictionary<string, string>();

            public string GetValueOrDefault(string key, string defaultValue) => Leer().TryGetValue(key, out var v) ? v : defaultValue;
            public bool GetValueOrDefault(string key, bool defaultValue) => Leer().TryGetValue(key, out var v) ? bool.Parse(v) : defaultValue;
            public bool AddOrUpdateValue(string key, bool value) => AddOrUpdateValue(key, value.ToString());
            public bool AddOrUpdateValue(string key, string value)
            {
                lock (this)
                {
                    var d = Leer();
                    d[key] = value;
                    File.WriteAllText(Archivo, JsonConvert.SerializeObject(d));
                    return true;
                }
            }
        }
    }
}
