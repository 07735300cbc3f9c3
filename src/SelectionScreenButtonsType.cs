/// <summary>
/// SimpleButtons is 0 and the default, and CustomIndex is 5.
/// </summary>
public enum SelectionScreenButtonsType
{
	SimpleButtons = 0,
	ScrollableButtons,
	ExtraOption1,
	ExtraOption2,
	ExtraOption3,
	CustomIndex
}
