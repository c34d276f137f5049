/*
 * Harmony postfix that runs after the expedition-success page's Setup and replaces its header text
 * with the configured Success string.
 */
using CellMenu;
using HarmonyLib;
using Eltavan.Tweaker.Core;

namespace Eltavan.Tweaker.Patch
{
    [HarmonyPatch(typeof(CM_PageExpeditionSuccess), nameof(CM_PageExpeditionSuccess.Setup))]
    internal class CM_PageExpeditionSuccess_Setup
    {
        public static void Postfix(CM_PageExpeditionSuccess __instance)
        {
            // When Success is null, the header keeps the text Setup gave it.
            if (ConfigManager.PageExpeditionResult.Config.internalEnabled && ConfigManager.PageExpeditionResult.Config.Success != null)
            {
                __instance.m_header.text = ConfigManager.PageExpeditionResult.Config.Success;
            }
        }
    }
}
