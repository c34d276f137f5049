// The host's part: loads both plugins as BepInEx does, with their settings in the given folder,
// then runs the game methods that they patch and prints what they left.
using System;
using System.IO;
using Agents;
using CellMenu;
using Enemies;

// Both paths point at the same folder, which is created if missing. They must be set before the
// plugins are built, because the base constructor reads ConfigPath.
BepInEx.Paths.ConfigPath = MTFO.Managers.ConfigManager.CustomPath = Directory.CreateDirectory(args[0]).FullName;
new Eltavan.CustomEnemyUpdater.BasePlugin().Load();
new Eltavan.Tweaker.BasePlugin().Load();

var manager = new EnemyUpdateManager();
manager.Setup();
foreach (var field in typeof(EnemyUpdateManager).GetFields())
{
    // The cast assumes every public field of the manager is an UpdateGroup.
    Console.WriteLine($"{field.Name} = {((UpdateGroup)field.GetValue(manager)).m_maxUpdateCountPerFrame}");
}

// The tests show the Tweaker's settings and patches only take effect after this Awake, so it must
// come before the Setup calls.
new StartMainGame().Awake();
var fail = new CM_PageExpeditionFail { m_missionFailed_text = { text = "EXPEDITION FAILED" } };
var success = new CM_PageExpeditionSuccess { m_header = { text = "EXPEDITION SUCCESS" } };
fail.Setup();
success.Setup();
var target = new AgentTarget { m_agent = new Agent { Noise = Agent.NoiseType.StealthBhop } };
new EnemyDetection().DetectOnNoiseDistance_Conditional_AnimatedWindow(target);
Console.WriteLine($"fail page: {fail.m_missionFailed_text.text}");
Console.WriteLine($"success page: {success.m_header.text}");
Console.WriteLine($"noise: {target.m_agent.Noise}");
