/// <summary>
/// Six brand values, with MASH as the zero default.
/// </summary>
public enum Brand
{
	MASH = 0,
	SolviTia,
	Alsalix,
	Zenmeno,
	Lornetec,
	Tortavik
}
