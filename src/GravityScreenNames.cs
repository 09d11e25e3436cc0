/*
 * Pairs a field with each screen's name string, from initialization through the three phases and
 * their cutscenes to results. The fields are instance fields, not constants, so reading them needs
 * an instance of the class.
 */
using UnityEngine;

// Remember to update screenNameArray in InterfaceScreenGroup when you add a new screen.
public class GravityScreenNames
{
	/// <summary>
	/// Several names share a leading number, such as "5 -" and "6 -", so the number alone does not
	/// tell two names apart.
	/// </summary>
	public string INITIALIZATION                            	= "Initialization";
	
	public string SPLASH_INTRO                                  = "0 - Splash Intro";
	public string MAIN_MENU                                     = "1 - Main Menu";

	public string PHASE_1_CUTSCENE                              = "2 - Intro Cutscene";
    public string PHASE_1_GAME												= "3 - Phase1 Game";
    public string PHASE_1_OUTRO_LOSE											= "4.1 - Phase1 Outro Lose";
    public string PHASE_1_OUTRO_WIN											= "4 - Phase1 Outro Win";

	public string PHASE_2                                       = "5 - Phase2";
	public string CUT_SCENE_3_FAIL                              = "5 - Cutscene 3 Fail";
	public string CUT_SCENE_3_SUCCESS                           = "6 - Cutscene 3 Success";
	public string CUT_SCENE_3                              		= "6 - Cutscene 3";
    public string PHASE_3                                       = "7 - Phase3 Pivot";
    public string PHASE_5                                       = "8 - Phase5 Thrusters";
    public string CUT_SCENE_7_FAIL                              = "9 - Cutscene 7 Fail";
    public string RESULT                                        = "Results";
	
}
