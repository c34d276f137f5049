using Agents;
using static Eltavan.Tweaker.Core.ConfigManager;
using Enemies;
using HarmonyLib;

namespace Eltavan.Tweaker.src.Patch
{
    // the game prevents enemies from seeing the player if they are in the sneak noise state

    [HarmonyPatch(typeof(EnemyDetection), nameof(EnemyDetection.DetectOnNoiseDistance_Conditional_AnimatedWindow))]
    internal class EnemyDetection_DetectOnNoiseDistance_Conditional_AnimatedWindow
    {
        /// <summary>
        /// This changes the agent's stored noise, not just a copy for this check, so the change
        /// outlasts the detection call.
        /// </summary>
        public static void Prefix(ref AgentTarget agentTarget)
        {
            // Both flags are read on every call, so a disabled config leaves the noise untouched.
            if (!PlayerModifier.Config.internalEnabled || PlayerModifier.Config.CanStealthBhop)
            {
                return;
            }

            if (agentTarget.m_agent.Noise == Agent.NoiseType.StealthBhop)
            {
                agentTarget.m_agent.Noise = Agent.NoiseType.RunSecure;
            }
        }
    }
}
