/*
 * Reads per-frame update limits from the BepInEx config file when the plugin loads, then writes
 * them into the game's enemy update manager each time that manager sets itself up. Load builds a
 * static Setting from the bound config entries and patches EnemyUpdateManager.Setup so that Setup
 * below runs after it. The postfix copies each value onto the matching queue's
 * m_maxUpdateCountPerFrame, replacing what the game assigned. Config values are read only once, in
 * Load.
 */
using BepInEx;
using BepInEx.IL2CPP;
using BepInEx.Configuration;
using HarmonyLib;
using Enemies;

namespace Eltavan.CustomEnemyUpdater
{
    [BepInPlugin("com.Eltavan.CustomEnemyUpdater", "Eltavan.CustomEnemyUpdater", "1.0.0")]
    public class BasePlugin : BepInEx.IL2CPP.BasePlugin
    {
        public override void Load()
        {
            // Config.Bind returns the saved value if the entry exists, otherwise it creates the
            // entry with the given default. Each Distance takes close, near and far in that order,
            // so Locomotion defaults to 20, 10 and 5.
            m_Setting = new Setting()
            {
                NodeUpdate = Config.Bind("Node", "Max", 1).Value,
                Locomotion = new Distance(
                    Config.Bind("Locomotion", "Close", 20).Value,
                    Config.Bind("Locomotion", "Near", 10).Value,
                    Config.Bind("Locomotion", "Far", 5).Value
                ),
                FixedLocomotion = new Distance(
                    Config.Bind("FixedLocomotion", "Close", 5).Value,
                    Config.Bind("FixedLocomotion", "Near", 2).Value,
                    Config.Bind("FixedLocomotion", "Far", 1).Value
                ),
                Behaviour = new Distance(
                    Config.Bind("Behaviour", "Close", 5).Value,
                    Config.Bind("Behaviour", "Near", 2).Value,
                    Config.Bind("Behaviour", "Far", 1).Value
                ),
                Detection = new Distance(
                    Config.Bind("Detection", "Close", 10).Value,
                    Config.Bind("Detection", "Near", 4).Value,
                    Config.Bind("Detection", "Far", 1).Value
                ),
                Network = new Distance(
                    Config.Bind("Network", "Close", 12).Value,
                    Config.Bind("Network", "Near", 3).Value,
                    Config.Bind("Network", "Far", 1).Value
                )
            };
            // The patch is applied only after m_Setting is filled in, so the postfix never reads a
            // null Setting.
            Harmony harmony = new Harmony("com.Eltavan.CustomEnemyUpdater");
            // GetMethod("Setup") looks up the game's public Setup by name. HarmonyMethod resolves
            // "Setup" to the static postfix on this class.
            harmony.Patch(typeof(EnemyUpdateManager).GetMethod("Setup"), postfix: new HarmonyMethod(typeof(BasePlugin), "Setup"));
        }

        /// <summary>
        /// Harmony fills __instance with the manager whose Setup just ran. Because this runs
        /// afterwards, every assignment here overrides the game's own limit for that queue.
        /// </summary>
        public static void Setup(EnemyUpdateManager __instance)
        {
            __instance.m_nodeUpdates.m_maxUpdateCountPerFrame = m_Setting.NodeUpdate;
            __instance.m_locomotionUpdatesClose.m_maxUpdateCountPerFrame = m_Setting.Locomotion.Close;
            __instance.m_locomotionUpdatesNear.m_maxUpdateCountPerFrame = m_Setting.Locomotion.Near;
            __instance.m_locomotionUpdatesFar.m_maxUpdateCountPerFrame = m_Setting.Locomotion.Far;
            __instance.m_fixedLocomotionUpdatesClose.m_maxUpdateCountPerFrame = m_Setting.FixedLocomotion.Close;
            __instance.m_fixedLocomotionUpdatesNear.m_maxUpdateCountPerFrame = m_Setting.FixedLocomotion.Near;
            __instance.m_fixedLocomotionUpdatesFar.m_maxUpdateCountPerFrame = m_Setting.FixedLocomotion.Far;
            __instance.m_behaviourUpdatesClose.m_maxUpdateCountPerFrame = m_Setting.Behaviour.Close;
            __instance.m_behaviourUpdatesNear.m_maxUpdateCountPerFrame = m_Setting.Behaviour.Near;
            __instance.m_behaviourUpdatesFar.m_maxUpdateCountPerFrame = m_Setting.Behaviour.Far;
            __instance.m_detectionUpdatesClose.m_maxUpdateCountPerFrame = m_Setting.Detection.Close;
            __instance.m_detectionUpdatesNear.m_maxUpdateCountPerFrame = m_Setting.Detection.Near;
            __instance.m_detectionUpdatesFar.m_maxUpdateCountPerFrame = m_Setting.Detection.Far;
            __instance.m_networkUpdatesClose.m_maxUpdateCountPerFrame = m_Setting.Network.Close;
            __instance.m_networkUpdatesNear.m_maxUpdateCountPerFrame = m_Setting.Network.Near;
            __instance.m_networkUpdatesFar.m_maxUpdateCountPerFrame = m_Setting.Network.Far;
        }

        /// <summary>
        /// Shared state: written once in Load and read by every postfix call.
        /// </summary>
        private static Setting m_Setting { get; set; }
    }

    class Setting
    {
        public int NodeUpdate { get; set; }
        public Distance Locomotion { get; set; }
        public Distance FixedLocomotion { get; set; }
        public Distance Behaviour { get; set; }
        public Distance Detection { get; set; }
        public Distance Network { get; set; }
    }

    /// <summary>
    /// Holds three per-frame caps for a single update category, one each for the close, near and
    /// far tiers.
    /// </summary>
    class Distance
    {
        public Distance(int close, int near, int far)
        {
            Close = close;
            Near = near;
            Far = far;
        }

        public int Close { get; set; }
        public int Near { get; set; }
        public int Far { get; set; }
    }

}
