namespace Eltavan.Tweaker.Core;

class Mod
{
	public static void Awake()
	{
		Config.LoadAll();
		Patch.RegisterAll();
	}
}
