/*
 * Reads one settings object of type T from a JSON file named after T in MTFO's custom folder. If
 * the file is absent, it writes new T() there as indented JSON and uses that. It then calls
 * OnConfigLoaded, so subclasses can act on the loaded values.
 */
using System.IO;
using MTFO.Managers;
using Newtonsoft.Json;

namespace Eltavan.Tweaker.Config
{
    internal abstract class ConfigBaseSingle<T> where T : new()
    {
        public T Config { get; private set; }

        public void Load()
        {
            string path = Path.Combine(ConfigManager.CustomPath, $"Tweaker.{typeof(T).Name}.json");

            if (File.Exists(path))
            {
                Config = JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
            }
            else
            {
                Config = new T();
                File.WriteAllText(path, JsonConvert.SerializeObject(Config, Formatting.Indented));
            }

            OnConfigLoaded();
        }

        public abstract void OnConfigLoaded();
    }
}
