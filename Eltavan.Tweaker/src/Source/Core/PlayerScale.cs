using Eltavan.Tweaker.ConfigFile;

namespace Eltavan.Tweaker.Core;

class PlayerScale
{
	static ConfigFile.PlayerScale.Param param { get; } = ConfigFile.PlayerScale.param;
	static int count => SNetwork.SNet.SessionHub.PlayersInSession.Count;
	static float solo => param.solo / count;
	static float duo => param.duo / count;
	static float trio => param.trio / count;
	static float full => param.full / count;

	public static float Set(float Input, bool Divide = false)
	{
		if (Divide)
		{
			switch (count)
			{
			case 1:
				Input /= solo;
				break;
			case 2:
				Input /= duo;
				break;
			case 3:
				Input /= trio;
				break;
			case 4:
				Input /= full;
				break;
			}
		}
		else
		{
			switch (count)
			{
			case 1:
				Input *= solo;
				break;
			case 2:
				Input *= duo;
				break;
			case 3:
				Input *= trio;
				break;
			case 4:
				Input *= full;
				break;
			}
		}
		
		return Input;
	}
}
