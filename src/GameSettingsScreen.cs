using UnityEngine;
using Spaghetti;

/// <summary>
/// Settings screen for input axis mode and sensitivity, built on SettingsScreen's button list.
/// </summary>
public class GameSettingsScreen : SettingsScreen {

	public GUIStyleAsset settingsItemsLabelLow;
	public GUIStyleAsset settingsSlider;
	public GUIStyleAsset settingsSliderThumb;
	public GUIStyleAsset toggleOnStyle;
	public GUIStyleAsset toggleOffStyle;

	public Texture2D explanationTexture;
	public GUIStyleAsset textStyle;

	private GUIStyle onLabelStyle;
	private GUIStyle offLabelStyle;

	GUIStyle sliderThumb;
	float sliderValue;
	AstronautInputController.AxisMode lastAxisMode;

    /// <summary>
    /// Left empty on purpose so the base Awake does not run for this screen.
    /// </summary>
    protected override void Awake()
    {
        // Trumps the awake from SettingsManger which is the regular "options" screen.
    }

	void OnEnable()
	{
		// The page starts from the modes in use.
		lastAxisMode = AstronautInputController.axisMode;
		sliderValue = AstronautInputController.SensitivityFactor;
		// Closing goes back to the screen shown when the page opened.
		previousState = State.LastActive;
	}
	
	float SliderValue
	{
		set {
			// Update the slider position and set SensitivityValue to match.
			sliderValue = value;
			// Sensitivity is written straight into the static on AstronautInputController each
			// frame the slider is drawn, not only on change.
			AstronautInputController.SensitivityFactor = value;
		}
	}

	protected override void OnGUI() {

		// Fix the origin so the thumbs are in the right place for elements 'off the right side'
		GUI.matrix =  Matrix4x4.Scale(Vector3.one);

		GUIStyle sliderStyle = settingsSlider.GetGUIStyle();
		sliderThumb = settingsSliderThumb.GetGUIStyle();
		
		onLabelStyle = toggleOnStyle.GetGUIStyle();
		offLabelStyle = toggleOffStyle.GetGUIStyle();

		GUI.Box (new Rect(GridRect(4f, 3.5f, 1, 1)), Localization.Get("settings"), headingTextStyle.GetGUIStyle ());

		GUI.depth = 0;
		
		foreach( SettingButton b in settings ) {
			b.DoLayout();
			b.DoGui();
			// Labels are set after drawing, so new on and off styles show from the next GUI pass.
			b.SetOnLabels( onLabelStyle, offLabelStyle );
		}
		
		GUI.Label(GridRect(3.5f, 3, 2, 0.25f), Localization.Get("gameSettings"), settingsItemsLabelLow.GetGUIStyle());
		
		//Axis Mode
		if( GUI.Button(new Rect(Screen.width * 0.5f - 120f, Screen.height * 0.45f, 110, 80), Localization.Get("axisModelegacy"), (lastAxisMode == AstronautInputController.AxisMode.INVERTED) ? toggleOnStyle.GetGUIStyle() : toggleOffStyle.GetGUIStyle() ) ) {
			lastAxisMode = AstronautInputController.AxisMode.INVERTED;
			AstronautInputController.axisMode = lastAxisMode;
		}
		if( GUI.Button(new Rect(Screen.width * 0.5f + 10f, Screen.height * 0.45f, 110, 80), Localization.Get("axisModeTouch"), (lastAxisMode == AstronautInputController.AxisMode.NORMAL) ? toggleOnStyle.GetGUIStyle() : toggleOffStyle.GetGUIStyle() ) ) {
			lastAxisMode = AstronautInputController.AxisMode.NORMAL;
			AstronautInputController.axisMode = lastAxisMode;
		}
		
		// Compute a rect
		Rect dragPosition = new Rect(GameSettingsScreen.SnapX(Mathf.Abs( sliderValue - 25f )), GameSettingsScreen.SnapY(7), 16, 32);
		
		// Sensitivity Slider control
		GUI.Box (new Rect(Screen.width * 0.5f - 145, Screen.height * 0.6f, 150 + 10, 10), "Invert Slider", sliderStyle);
		
		// setting up GUI
		Matrix4x4 oldGuiMatrix = GUI.matrix;
		GUI.matrix =  Matrix4x4.Scale( new Vector3(Screen.width / 90f, Screen.height / 50f, 1) ).inverse;
		// The slider shows sliderValue in the range 0 to 25.
		SliderValue = GUI.HorizontalSlider (dragPosition, sliderValue, 0, 25);		
		
		// return previous GUI matrix
		GUI.matrix = oldGuiMatrix;
		GUI.Label(new Rect(Screen.width * 0.5f - 145, Screen.height * 0.5f, 160, 40), Localization.Get("sensitivityLabel"), settingsSlider.GetGUIStyle());
		
		if(!debugMode) {
			if( GUI.Button(GridRect(3.6f, 5.0f, .8f, .4f), Localization.Get("close"), buttonStyle.GetGUIStyle()) ) {
				// Save happens before switching screens, so settings persist even if the next
				// screen reads them at once.
				SettingsManager.Default.Save();
				SettingsManager.Default.enabled = false;
				State.LastActive.ScreenGroup.ActivateScreen(previousState);
			}
		}
	}

}
