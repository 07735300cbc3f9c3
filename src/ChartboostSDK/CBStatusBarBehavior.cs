/*
 * Three status bar behaviors, from Ignore at zero to Respect.
 */
namespace ChartboostSDK {

	public enum CBStatusBarBehavior {
		Ignore,
		RespectButtons,
		Respect,
	}
}
