/*
 * Once the PlayerModifier settings are loaded, the noise-detection patch is applied only when
 * internalEnabled is true; otherwise that game method stays unpatched.
 */
using Eltavan.Tweaker.src.Patch;

namespace Eltavan.Tweaker.Config
{
    internal class PlayerModifier : ConfigBaseSingle<Eltavan.Tweaker.DataTransfer.PlayerModifier>
    {
        public override void OnConfigLoaded()
        {
            if (Config.internalEnabled)
            {
                BasePlugin.harmony.PatchAll(typeof(EnemyDetection_DetectOnNoiseDistance_Conditional_AnimatedWindow));
            }
        }
    }
}
