// Stand-in for the Boo language runtime, which no package registry serves. LevelBackground,
// LevelSelectionslider, Slider and LevelSelection import Boo.Lang.Runtime and use nothing from it,
// so the namespace only has to exist.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
	}
}
