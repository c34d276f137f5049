/*
 * Runs the plugins end to end. Each test points both settings folders at a fresh temporary folder,
 * builds and loads a plugin, calls the stub game methods its patches hook, and checks the results.
 * One test reads the enemy updater's caps from a .cfg file with keys missing. The others write
 * Tweaker JSON settings, or none, through RunGame and compare the page texts and the agent's
 * noise.
 */
using System.IO;
using Agents;
using CellMenu;
using Enemies;
using Xunit;

// One class: the plugins, their settings folders and Harmony's patches are the process's own, so the tests run one by one.
public class PluginTests
{
    /// <summary>
    /// Makes a new temporary folder holding the given files and sets it as both BepInEx's config
    /// path and MTFO's custom path. Call it before constructing a plugin, since the BasePlugin
    /// constructor reads Paths.ConfigPath.
    /// </summary>
    static string SettingsFolder(params (string file, string text)[] files)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        foreach (var (file, text) in files)
        {
            File.WriteAllText(Path.Combine(folder, file), text);
        }
        BepInEx.Paths.ConfigPath = MTFO.Managers.ConfigManager.CustomPath = folder;
        return folder;
    }

    [Fact]
    public void UpdateCapsComeFromTheConfigFileAndItsDefaults()
    {
        // The file sets only Network Near to 9 and Node Max to 6. Every other key is missing, so
        // Bind writes it with its default, and the asserts expect that default to be 12 for
        // Network Close and 4 for Detection Near.
        string folder = SettingsFolder(("com.Eltavan.CustomEnemyUpdater.cfg", "[Network]\nNear = 9\n[Node]\nMax = 6\n"));
        new Eltavan.CustomEnemyUpdater.BasePlugin().Load();
        var manager = new EnemyUpdateManager();
        manager.Setup();

        Assert.Equal(6, manager.m_nodeUpdates.m_maxUpdateCountPerFrame);
        Assert.Equal(9, manager.m_networkUpdatesNear.m_maxUpdateCountPerFrame);
        Assert.Equal(12, manager.m_networkUpdatesClose.m_maxUpdateCountPerFrame);
        Assert.Equal(4, manager.m_detectionUpdatesNear.m_maxUpdateCountPerFrame);
        Assert.Contains("Close = 12", File.ReadAllText(Path.Combine(folder, "com.Eltavan.CustomEnemyUpdater.cfg")));
    }

    static (string fail, string success, Agent.NoiseType noise) RunGame()
    {
        new Eltavan.Tweaker.BasePlugin().Load();
        // Awake runs first, as the game's start. The texts set below are the game's own, so any
        // page a patch leaves alone still shows them.
        new StartMainGame().Awake();
        var fail = new CM_PageExpeditionFail { m_missionFailed_text = { text = "game fail" } };
        var success = new CM_PageExpeditionSuccess { m_header = { text = "game success" } };
        fail.Setup();
        success.Setup();
        var target = new AgentTarget { m_agent = new Agent { Noise = Agent.NoiseType.StealthBhop } };
        new EnemyDetection().DetectOnNoiseDistance_Conditional_AnimatedWindow(target);
        return (fail.m_missionFailed_text.text, success.m_header.text, target.m_agent.Noise);
    }

    [Fact]
    public void StartWritesTheDefaultSettingsAndLeavesTheGameAsItIs()
    {
        string folder = SettingsFolder();
        Assert.Equal(("game fail", "game success", Agent.NoiseType.StealthBhop), RunGame());
        foreach (string name in new[] { "PlayerScale", "PageExpeditionResult", "PlayerModifier" })
        {
            // With no files in the folder, each Load writes new T() as indented JSON, so the unset
            // bool appears as "internalEnabled": false.
            Assert.Contains("\"internalEnabled\": false", File.ReadAllText(Path.Combine(folder, $"Tweaker.{name}.json")));
        }
    }

    /// <summary>
    /// Newtonsoft accepts these unquoted keys and single quotes. A text left out keeps the game's
    /// value, and internalEnabled false keeps both texts even when they are set.
    /// </summary>
    [Theory]
    [InlineData("{internalEnabled: true, Success: 'all home'}", "game fail", "all home")]
    [InlineData("{internalEnabled: true, Fail: 'all dead'}", "all dead", "game success")]
    [InlineData("{internalEnabled: false, Fail: 'all dead', Success: 'all home'}", "game fail", "game success")]
    public void ExpeditionResultTextsShowWhenEnabledAndSet(string settings, string fail, string success)
    {
        SettingsFolder(("Tweaker.PageExpeditionResult.json", settings));
        Assert.Equal((fail, success, Agent.NoiseType.StealthBhop), RunGame());
    }

    /// <summary>
    /// PlayerModifier applies its patch only when the settings are enabled; with CanStealthBhop
    /// false, the patched detection turns StealthBhop into RunSecure.
    /// </summary>
    [Theory]
    [InlineData("{internalEnabled: true, CanStealthBhop: false}", Agent.NoiseType.RunSecure)]
    [InlineData("{internalEnabled: true, CanStealthBhop: true}", Agent.NoiseType.StealthBhop)]
    [InlineData("{internalEnabled: false, CanStealthBhop: false}", Agent.NoiseType.StealthBhop)]
    public void StealthBhopTurnsToRunSecureUnlessAllowed(string settings, Agent.NoiseType noise)
    {
        SettingsFolder(("Tweaker.PlayerModifier.json", settings));
        Assert.Equal(noise, RunGame().noise);
    }
}
