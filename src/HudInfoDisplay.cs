/*
 * Draws a HUD each frame with immediate-mode GUI. The header and progress lines go on the left
 * three quarters of the screen. The Values strings go on the right, either as a stacked column of
 * labels or, when a gradient ramp is set, as a row of ramp tiles with a label on each. SetValues
 * fills Values from any objects through ToString.
 */
using UnityEngine;

public class HudInfoDisplay : MonoBehaviour 
{
	public string HeaderText;
	public string ProgressText;
	public string[] Values;
	
	[SerializeField] private GUIStyleAsset headerStyle;
	[SerializeField] private GUIStyleAsset counterStyle;
	[SerializeField] private Texture2D gradientRamp;
	
	private void OnGUI()
	{
		GUI.skin = headerStyle.Style;
		GUI.Label( new Rect( 30, 10, Screen.width * .75f, 20 ), HeaderText );
		GUI.Label( new Rect( 30, 40, Screen.width * .75f, 20 ), ProgressText );
		
		if( gradientRamp == null )
		{
			Rect rect = new Rect( Screen.width * .75f + 30, 10, Screen.width * .25f - 60, 20 );
			// Groups stay balanced: one begins here, each pass ends the current group and begins
			// the next one 30 pixels lower, and the EndGroup after the loop closes the last.
			GUI.BeginGroup( rect );
			for( int i = Values.Length - 1; i >= 0; --i )
			{
				GUI.skin = ( i % 2 != 0 ) ? counterStyle.Style : headerStyle.Style;
				GUI.Label( new Rect( 0, 0, rect.width, 20 ), Values[i] );
				GUI.EndGroup();
				rect.y += 30;
				rect.height = ( i == 0 ) ? 40 : 30;
				GUI.BeginGroup( rect );
			}
			GUI.EndGroup();
		}
		else
		{
			// With a 64-pixel ramp and two values, the strip is 128 wide and ends 30 pixels from
			// the right edge.
			Rect rect = new Rect( Screen.width - 30 - gradientRamp.width * Values.Length, 10, gradientRamp.width * Values.Length, 40 );
			GUI.BeginGroup( rect );
			for( int i = Values.Length - 1; i >= 0; --i )
			{
				GUI.DrawTexture( new Rect( gradientRamp.width * i, 0, gradientRamp.width, gradientRamp.height ), gradientRamp );
				
				GUI.skin = headerStyle.Style;
				GUI.Label( new Rect( gradientRamp.width * i, 0, (i % 2 == 0) ? gradientRamp.width : gradientRamp.width / 2, 40 ), Values[i] );
			}
			GUI.EndGroup();
		}
	}
	
	/// <summary>
	/// Sets the values.
	/// </summary>
	/// <param name='displayValues'>
	/// Display values.
	/// </param>
	public void SetValues( params object[] displayValues )
	{
		Values = new string[displayValues.Length];
		int count = 0;
		
		foreach( object value in displayValues )
			Values[count++] = value.ToString();
	}
}
