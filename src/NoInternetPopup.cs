using UnityEngine;

/// <summary>
/// Popup shown when no internet connection is available
/// </summary>
public class NoInternetPopup : MonoBehaviour
{
	private void OnGUI()
	{
	}
}
