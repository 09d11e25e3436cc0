/*
		*AUTO GENERATED CODE*
	
	This code is automatically generated based on screen layout.
	
	C# code can refer to GUILinks for performing tasks
	using Toolbox Screens object.
	Use \"get path..\" option instead of copying-pasting
	paths on right-click-menu
	 (drag-drop feature may be too fragile)
*/
public enum  GUILink_passwordpopup {
	/// <summary>
	/// Numbers 1 to 7 also appear in GUILink_options, so an id needs its enum type.
	/// </summary>
	cancel_button = 4,
	notification = 5,
	password_prompt = 6,
	password_textfield = 3,
	table_bottom = 1,
	table_top = 2,
	join_button = 7
}
