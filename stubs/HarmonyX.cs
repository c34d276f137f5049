// Stand-in for HarmonyX's instance method Harmony.PatchAll(Type), which Lib.Harmony lacks: handed on to Lib.Harmony's
// class processor. In the global namespace, so that it is found wherever a Harmony is, as the instance method is.
using System;
using HarmonyLib;

public static class HarmonyX
{
    public static void PatchAll(this Harmony harmony, Type type) => harmony.CreateClassProcessor(type).Patch();
}
