/*
 * Holds the config singletons and loads them in a fixed order; each Load may apply patches through
 * OnConfigLoaded.
 */
namespace Eltavan.Tweaker.Core;

class ConfigManager
{
	public static Config.PageExpeditionResult PageExpeditionResult { get; } = new();
	public static Config.PlayerModifier PlayerModifier { get; } = new();

	public static void LoadAll()
	{
		ConfigFile.PlayerScale.Load();
		PageExpeditionResult.Load();
		PlayerModifier.Load();
	}
}
