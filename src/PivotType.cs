/// <summary>
/// Pivot modes: none, fixed alignment, or free alignment.
/// </summary>
public enum PivotType {
	none,
	fixedAlign,
	freeAlign
}
