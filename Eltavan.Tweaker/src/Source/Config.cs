using System.IO;
using MTFO.Managers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Eltavan.Tweaker.ConfigFile;

public class PlayerScale
{
	static string name { get; } = "Tweaker.PlayerScale.json";
	static string path { get; set; }

	public static PlayerScale.Param param { get; set; }

	public struct Param
	{
		public float solo;
		public float duo;
		public float trio;
		public float full;

		public bool bulletDamage;
		public bool damagePlayer;
		public bool hammerDamage;
		public bool progressBioscan;
		public bool internalEnabled;
	}

	public static void Load()
	{
		path = Path.Combine(ConfigManager.CustomPath, name);

		if (File.Exists(path))
		{
			param = JsonConvert.DeserializeObject<PlayerScale.Param>(File.ReadAllText(path));
		}
		else
		{
			param = new PlayerScale.Param
			{
				solo = 1,
				duo = 2,
				trio = 3,
				full = 4,
				bulletDamage = false,
				damagePlayer = false,
				hammerDamage = false,
				progressBioscan = false,
				internalEnabled = false,
			};

			File.WriteAllText(path, JsonConvert.SerializeObject(param, Formatting.Indented));
		}
	}
}
