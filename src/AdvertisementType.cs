/// <summary>
/// Lists ad network choices, with NONE as zero and three providers after it.
/// </summary>
public enum AdvertisementType
{
	NONE = 0,
	Admob,
	Chartboost,
	UnityAd
}
