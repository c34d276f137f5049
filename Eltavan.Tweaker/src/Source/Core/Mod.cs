/*
 * Startup hook: loads all configuration first, then registers patches.
 */
namespace Eltavan.Tweaker.Core;

class Mod
{
	public static void Awake()
	{
		ConfigManager.LoadAll();
		Patch.RegisterAll();
	}
}
