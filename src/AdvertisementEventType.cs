/// <summary>
/// Lists game-flow moments, from a zero Default through start, pause, completion, failure and
/// return home.
/// </summary>
public enum AdvertisementEventType
{
	Default = 0,
	GameStart,
	PlayButtonPress,
	SelectionScene,
	GameplayStart,
	GamePause,
	GameComplete,
	GameFail,
	GameplayHome
}
