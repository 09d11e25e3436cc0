/*
		*AUTO GENERATED CODE*
	
	This code is automatically generated based on screen layout.
	
	C# code can refer to GUILinks for performing tasks
	using Toolbox Screens object.
	Use \"get path..\" option instead of copying-pasting
	paths on right-click-menu
	 (drag-drop feature may be too fragile)
*/
public enum  GUILink_results {
	/// <summary>
	/// Ids are explicit layout values, so they need not be small or contiguous.
	/// </summary>
	congratulations = 32,
	mission_complete = 135,
	results_coming_soon = 21
}
