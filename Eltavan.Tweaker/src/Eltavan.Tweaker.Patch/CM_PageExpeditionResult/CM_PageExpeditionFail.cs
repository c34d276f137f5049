/*
 * Harmony postfix that runs after the expedition-fail page's Setup and replaces its mission-failed
 * text with the configured Fail string.
 */
using CellMenu;
using HarmonyLib;
using Eltavan.Tweaker.Core;
using TMPro;

namespace Eltavan.Tweaker.Patch
{
    [HarmonyPatch(typeof(CM_PageExpeditionFail), nameof(CM_PageExpeditionFail.Setup))]
    internal class CM_PageExpeditionFail_Setup
    {
        public static void Postfix(CM_PageExpeditionFail __instance)
        {
            // A null Fail leaves whatever text Setup produced unchanged.
            if (ConfigManager.PageExpeditionResult.Config.internalEnabled && ConfigManager.PageExpeditionResult.Config.Fail != null)
            {
                __instance.m_missionFailed_text.text = ConfigManager.PageExpeditionResult.Config.Fail;
            }
        }
    }
}
