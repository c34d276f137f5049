// Stand-in for MTFO's custom folder: the host sets the folder that holds the custom settings files.
namespace MTFO.Managers
{
    public static class ConfigManager
    {
        public static string CustomPath { get; set; }
    }
}
