/*
		*AUTO GENERATED CODE*
	
	This code is automatically generated based on screen layout.
	
	C# code can refer to GUILinks for performing tasks
	using Toolbox Screens object.
	Use \"get path..\" option instead of copying-pasting
	paths on right-click-menu
	 (drag-drop feature may be too fragile)
*/
public enum  GUILink_splashscreen {
	/// <summary>
	/// Both ids are set explicitly, so member order carries no meaning.
	/// </summary>
	logo_splash = 103,
	splash_text = 94
}
