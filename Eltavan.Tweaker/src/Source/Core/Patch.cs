using System;
using System.Linq;
using System.Reflection;
using BepInEx;
using HarmonyLib;

namespace Eltavan.Tweaker.Core;

class Patch
{
	static Type[] Patches { get; set; }
	static int Index { get; set; }
	
	static Patch()
	{
		Patches = Assembly.GetExecutingAssembly().GetTypes().Where(static t => string.Equals(t.Namespace, "Eltavan.Tweaker.Patch", StringComparison.Ordinal)).ToArray();
	}

	public static void RegisterAll()
	{
		while (Index < Patches.Length)
		{
			BasePlugin.harmony.PatchAll(Patches[Index]);
			Index++;
		}
	}
}
