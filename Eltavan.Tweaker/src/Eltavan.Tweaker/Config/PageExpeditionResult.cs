/*
 * Config holder for the expedition result texts; its OnConfigLoaded registers both result-page
 * Setup postfixes with Harmony.
 */
using Eltavan.Tweaker.DataTransfer;
using Eltavan.Tweaker.Patch;

namespace Eltavan.Tweaker.Config
{
    internal class PageExpeditionResult : ConfigBaseSingle<Eltavan.Tweaker.DataTransfer.PageExpeditionResult>
    {
        public override void OnConfigLoaded()
        {
            // When internalEnabled is false, neither Setup method is patched.
            if (Config.internalEnabled)
            {
                BasePlugin.harmony.PatchAll(typeof(CM_PageExpeditionFail_Setup));
                BasePlugin.harmony.PatchAll(typeof(CM_PageExpeditionSuccess_Setup));
            }
        }
    }
}
