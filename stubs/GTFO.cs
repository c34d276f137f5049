// Plain stand-in for the game GTFO (a Unity IL2CPP game that cannot run here): only the classes and members
// that the plugins use. The methods that the plugins patch are never inlined, so Harmony's patches take effect.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Agents;

public class StartMainGame
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake() { }
}

namespace Enemies
{
    public class UpdateGroup
    {
        public int m_maxUpdateCountPerFrame;
    }

    public class EnemyUpdateManager
    {
        public UpdateGroup m_nodeUpdates = new(),
            m_locomotionUpdatesClose = new(), m_locomotionUpdatesNear = new(), m_locomotionUpdatesFar = new(),
            m_fixedLocomotionUpdatesClose = new(), m_fixedLocomotionUpdatesNear = new(), m_fixedLocomotionUpdatesFar = new(),
            m_behaviourUpdatesClose = new(), m_behaviourUpdatesNear = new(), m_behaviourUpdatesFar = new(),
            m_detectionUpdatesClose = new(), m_detectionUpdatesNear = new(), m_detectionUpdatesFar = new(),
            m_networkUpdatesClose = new(), m_networkUpdatesNear = new(), m_networkUpdatesFar = new();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Setup() { }
    }

    public class AgentTarget
    {
        public Agent m_agent;
    }

    public class EnemyDetection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DetectOnNoiseDistance_Conditional_AnimatedWindow(AgentTarget agentTarget) { }
    }
}

namespace Agents
{
    public class Agent
    {
        public enum NoiseType { RunSecure, StealthBhop }

        public NoiseType Noise { get; set; }
    }
}

namespace CellMenu
{
    public class CM_PageExpeditionFail
    {
        public TMPro.TextMeshPro m_missionFailed_text = new();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Setup() { }
    }

    public class CM_PageExpeditionSuccess
    {
        public TMPro.TextMeshPro m_header = new();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Setup() { }
    }
}

namespace TMPro
{
    /// <summary>
    /// Here this is a plain class made with new; in TMPro it is a Unity component.
    /// </summary>
    public class TextMeshPro
    {
        public string text { get; set; }
    }
}

namespace SNetwork
{
    public static class SNet
    {
        public static SNet_SessionHub SessionHub { get; } = new();
    }

    public class SNet_SessionHub
    {
        public List<SNet_Player> PlayersInSession { get; } = new();
    }

    public class SNet_Player { }
}
