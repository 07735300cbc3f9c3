/// <summary>
/// Where a fish is: under water, at the surface or in the air.
/// </summary>
public enum FishState
{
	UnderWater = 0,
	WaterSurface,
	FlyingAir
}
