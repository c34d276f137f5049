/*
 * Plugin entry point: it gives the loader's log to Core.Log, then applies the patches declared in
 * StartMainGame_Awake, the only patch this method applies.
 */
using BepInEx;
using HarmonyLib;

namespace Eltavan.Tweaker;

[BepInPlugin("com.Eltavan.Tweaker", "Eltavan.Tweaker", "1.0.0")]
public class BasePlugin : BepInEx.IL2CPP.BasePlugin
{
	public static Harmony harmony { get; } = new Harmony("com.Eltavan.Tweaker");

	public override void Load()
	{
		Core.Log.Source = Log;
		harmony.PatchAll(typeof(StartMainGame_Awake));
	}
}
