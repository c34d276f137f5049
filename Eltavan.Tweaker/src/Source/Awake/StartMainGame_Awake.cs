using HarmonyLib;

namespace Eltavan.Tweaker;

[HarmonyPatch(typeof(StartMainGame), nameof(StartMainGame.Awake))]
class StartMainGame_Awake
{
	public static void Postfix() => Core.Mod.Awake();
}
