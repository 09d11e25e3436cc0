/*
		*AUTO GENERATED CODE*
	
	This code is automatically generated based on screen layout.
	
	C# code can refer to GUILinks for performing tasks
	using Toolbox Screens object.
	Use \"get path..\" option instead of copying-pasting
	paths on right-click-menu
	 (drag-drop feature may be too fragile)
*/
public enum  GUILink_options {
	/// <summary>
	/// Members are sorted by name, not by value. Within this enum no two members share a value, and
	/// the values run from 1 to 143 with gaps such as 17 to 26, so a new member needs an unused
	/// number.
	/// </summary>
	audio_settings_root = 81,
	audio_volume_slider = 85,
	/// <summary>
	/// The thumb is 82 while its slider is 85, so the parts of one control cannot be reached by
	/// adding to the slider's value.
	/// </summary>
	audio_volume_slider_thumb = 82,
	audio_volume_text = 84,
	brightness_image = 15,
	brightness_slider = 12,
	brightness_slider_thumb = 13,
	brightness_text = 14,
	help_accelerate = 114,
	help_roll_left = 115,
	help_roll_right = 116,
	help_stabilize = 117,
	language_scroll_area = 16,
	language_tab = 10,
	/// <summary>
	/// Code must refer to this member by this exact spelling. Its value 87 sits beside
	/// music_volume_slider 83 and music_volume_text 86.
	/// </summary>
	muisc_volume_slider_thumb = 87,
	music_volume_slider = 83,
	music_volume_text = 86,
	objective_settings_root = 1,
	/// <summary>
	/// This is the highest value here, 143, well past the 125 of options_title.
	/// </summary>
	options_buttons = 143,
	options_controls = 107,
	options_controls_explanation_block = 109,
	options_controls_explanation_title = 108,
	options_controls_phone = 118,
	options_entry = 4,
	options_entry_label = 6,
	options_entry_line = 7,
	options_entry_slider = 5,
	options_entry_thumb = 8,
	options_entry_value = 9,
	options_fps_option = 119,
	options_fps_option_phone = 124,
	options_gamma = 120,
	options_menu = 104,
	options_music = 122,
	/// <summary>
	/// This phone variant is 121, one below options_music's 122, while options_controls_phone 118
	/// is 11 above options_controls 107, so phone values keep no fixed offset.
	/// </summary>
	options_music_phone = 121,
	options_objective = 28,
	options_objective_phone = 29,
	options_objective_text = 30,
	options_objective_text_phone = 31,
	options_paused = 105,
	options_render_area = 27,
	options_settings = 106,
	options_sfx = 123,
	options_title = 125,
	rotate_down = 113,
	rotate_up = 112,
	settings_audio = 46,
	settings_audio_outer = 47,
	settings_button_exit_game_session = 42,
	settings_button_resume_game = 43,
	settings_controls_label = 2,
	settings_eva_camera = 55,
	settings_eva_camera_first_person = 59,
	settings_eva_camera_first_person_desc = 61,
	settings_eva_camera_first_person_radio = 60,
	settings_eva_camera_third_person = 56,
	settings_eva_camera_third_person_desc = 58,
	settings_eva_camera_third_person_radio = 57,
	settings_game = 48,
	settings_game_outer = 49,
	settings_game_settings_label = 44,
	settings_invert_y_axis = 62,
	settings_invert_y_axis_check = 63,
	/// <summary>
	/// check_off holds 65 and check_on holds 64, the reverse of their name order.
	/// </summary>
	settings_invert_y_axis_check_off = 65,
	settings_invert_y_axis_check_on = 64,
	settings_language = 50,
	settings_language_outer = 51,
	settings_objective = 52,
	settings_objective_outer = 53,
	settings_objective_text = 3,
	settings_options_choices_tab = 54,
	settings_options_list_tab = 45,
	settings_options_tab = 68,
	settings_pause_label = 69,
	settings_root = 41,
	settings_video = 66,
	settings_video_outer = 67,
	skip_scene_button = 33,
	turn_left = 110,
	turn_right = 111,
	video_settings_root = 11
}
