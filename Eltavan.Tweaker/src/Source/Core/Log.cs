using BepInEx.Logging;

namespace Eltavan.Tweaker.Core;

class Log
{
	public static ManualLogSource Source { get; set; }

	public static void Message(object input) => Source.LogMessage(input);

	public static void Info(object input) => Source.LogInfo(input);

	public static void Debug(object input) => Source.LogDebug(input);

	public static void Warning(object input) => Source.LogWarning(input);

	public static void Error(object input) => Source.LogError(input);

	public static void Fatal(object input) => Source.LogFatal(input);
}
