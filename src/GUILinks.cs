/// <summary>
/// Maps the names of interface elements to numeric identifiers, with one enum for each screen. The
/// same number can appear in several enums: for example, 3 is connecting_message here and
/// gametimer_counter in the hud enum. A number alone therefore names no element without its enum.
/// Values don't follow member order or the digits in member names, so each one must be looked up
/// rather than derived from a neighbour.
/// </summary>
public enum GUILink_createroom {
	connecting_message = 3,
	room_already_exist = 2,
	room_name_textfield = 266,
	room_name_title = 268,
	room_password_desc = 270,
	room_password_error_message = 1,
	room_password_textfield = 267,
	room_password_title = 269
}

/// <summary>
/// The lobby screen has a single linked element.
/// </summary>
public enum GUILink_gamelobby {
	desc_text = 242
}

/// <summary>
/// Heads-up display elements; phase1_thumb_area_1 to _6 use the consecutive values 137 to 142, but
/// most groups here are not runs.
/// </summary>
public enum GUILink_hud {
	attitude_display = 34,
	chat = 8,
	chat_button = 11,
	chat_button_icon = 12,
	chat_icon = 303,
	chat_window = 9,
	chat_window_text = 10,
	controls_left = 96,
	controls_left_down = 97,
	controls_left_left = 98,
	controls_left_right = 99,
	controls_left_top = 100,
	controls_left_up = 101,
	controls_right = 70,
	controls_right_down = 71,
	controls_right_down_over = 72,
	controls_right_left = 73,
	controls_right_left_over = 74,
	controls_right_right = 75,
	controls_right_right_over = 76,
	controls_right_top = 77,
	controls_right_top_over = 78,
	controls_right_up = 79,
	controls_right_up_over = 80,
	countercount = 90,
	countertext = 91,
	gameplace_counter = 22,
	gameplace_header = 21,
	gameplace_root = 15,
	gameprogress_counter = 7,
	gameprogress_header = 6,
	gameprogress_root = 5,
	gamestatus_displays = 1,
	gametimer_counter = 3,
	gametimer_header = 2,
	gametimer_root = 4,
	oxygen_counter = 92,
	oxygen_meter = 40,
	oxygen_text = 19,
	pause_icon = 133,
	phase1_arrow = 17,
	phase1_color = 18,
	phase1_thumb = 16,
	phase1_thumb_area = 136,
	phase1_thumb_area_1 = 137,
	phase1_thumb_area_2 = 138,
	phase1_thumb_area_3 = 139,
	phase1_thumb_area_4 = 140,
	phase1_thumb_area_5 = 141,
	phase1_thumb_area_6 = 142,
	phase2_color = 145,
	phase2_feedback = 144,
	phase2_thumb = 95,
	player_marker_arrow = 3100,
	player_name = 308,
	player_nav_icons = 309,
	score_notifier = 13,
	spectator_next = 14,
	statshud_root = 89,
	success_feedback = 20,
	swipe_path_1 = 37,
	swipe_path_2 = 38,
	swipe_path_3 = 39,
	swipe_paths = 36,
	timer = 23,
	timertext = 24
}

/// <summary>
/// mission_button_1 to _4 are 35, 132, 93 and 10, not a run.
/// </summary>
public enum GUILink_mainmenu {
	main_button_1 = 23,
	main_button_2 = 24,
	main_button_3 = 25,
	main_button_4 = 26,
	main_menu_grp = 22,
	main_separator = 102,
	main_title = 88,
	menu_footer = 131,
	mission_button_1 = 35,
	mission_button_2 = 132,
	mission_button_3 = 93,
	mission_button_4 = 10
}

/// <summary>
/// spectator_next is 1 here, while the hud enum's spectator_next is 14.
/// </summary>
public enum GUILink_missionmenu {
	mission_menu_grp = 134,
	spectator_next = 1
}

/// <summary>
/// Highscore rows for five players, each with block, name, number, photo, photoframe and winpoints
/// members.
/// </summary>
public enum GUILink_multiplayerhighscores {
	counter = 193,
	highscore_title = 218,
	main_block = 185,
	next = 187,
	player_1_block = 194,
	player_1_name = 204,
	player_1_number = 203,
	player_1_photo = 227,
	player_1_photoframe = 221,
	player_1_winpoints = 205,
	player_2_block = 195,
	player_2_name = 207,
	player_2_number = 206,
	player_2_photo = 228,
	player_2_photoframe = 222,
	player_2_winpoints = 208,
	player_3_block = 196,
	player_3_name = 210,
	player_3_number = 209,
	player_3_photo = 229,
	player_3_photoframe = 223,
	player_3_winpoints = 211,
	player_4_block = 197,
	player_4_name = 213,
	player_4_number = 212,
	player_4_photo = 230,
	player_4_photoframe = 224,
	player_4_winpoints = 214,
	player_5_block = 198,
	player_5_name = 215,
	/// <summary>
	/// Unlike rows 1 to 4, player 5's number is one above its name (216 against 215).
	/// </summary>
	player_5_number = 216,
	player_5_photo = 231,
	player_5_photoframe = 232,
	player_5_winpoints = 217,
	player_rank_title = 199,
	player_title = 200,
	prev = 186,
	rank_1 = 188,
	rank_2 = 189,
	rank_3 = 190,
	rank_4 = 191,
	rank_5 = 192,
	rank_title = 201,
	separator_1 = 219,
	separator_2 = 220,
	table_top = 311,
	table_bottom = 312,
	win_points = 202
}

public enum GUILink_multiplayerjoinafterobjectivecomplete {
	counter = 184,
	next_button = 183,
	prev_button = 182
}

/// <summary>
/// Room list with four rows; room_2 is 263 and selection_2 is 262, so later rows can't be derived
/// from row 1 (252 and 253).
/// </summary>
public enum GUILink_multiplayerjoinaroom {
	players_1 = 256,
	players_2 = 257,
	players_3 = 258,
	players_4 = 259,
	players_title = 251,
	private_check = 246,
	private_text = 247,
	room_1 = 252,
	room_2 = 263,
	room_3 = 254,
	room_4 = 255,
	search_box = 244,
	search_text = 245,
	selected_server_label = 260,
	selected_server_name = 261,
	selection_1 = 253,
	selection_2 = 262,
	selection_3 = 264,
	selection_4 = 265,
	separator = 249,
	server_name_title = 250,
	show_text0 = 248,
	table = 243,
	/// <summary>
	/// table_top and table_bottom take 1 and 2, apart from the 243 to 265 range of the rest.
	/// </summary>
	table_top = 1,
	table_bottom = 2
}

public enum GUILink_multiplayerlistofplayers {
	list_of_player_icon = 1,
	list_of_player_icon_collider = 3,
	mission_goal_description_0 = 235,
	mission_goal_description_1 = 236,
	mission_goal_description_2 = 237,
	mission_goal_description_3 = 238,
	mission_goal_description_4 = 239,
	mission_goal_description_5 = 240,
	pause_icon = 2,
	pause_icon_collider = 4,
	separator = 241
}

/// <summary>
/// Login screen blocks for guest, facebook and twitter sign-in.
/// </summary>
public enum GUILink_multiplayerlogin {
	login_facebook_block = 272,
	login_facebook_bottom = 316,
	login_facebook_button = 273,
	login_facebook_icon = 276,
	login_facebook_info = 304,
	login_facebook_text = 278,
	login_facebook_top = 318,
	login_guest_block = 271,
	login_guest_bottom = 314,
	login_guest_button = 295,
	login_guest_icon = 275,
	login_guest_text = 274,
	login_guest_top = 313,
	login_root = 310,
	login_twitter_block = 281,
	login_twitter_bottom = 317,
	login_twitter_button = 280,
	login_twitter_icon = 277,
	login_twitter_info = 305,
	login_twitter_top = 315,
	login_twittter_label = 279,
	session_loader = 307,
	/// <summary>
	/// login_guest_info is 1, outside the 271 to 318 range of the other members.
	/// </summary>
	login_guest_info = 1
}

/// <summary>
/// Multiplayer main menu items; guest_info, at 321, is the highest value here.
/// </summary>
public enum GUILink_multiplayermainmenu {
	create_room = 283,
	current_rank = 293,
	current_rank_label = 287,
	ended_last = 294,
	ended_last_label = 290,
	games_won = 292,
	games_won_label = 288,
	highscore_button = 286,
	share_button = 320,
	join_room = 282,
	separator_1 = 284,
	separator_2 = 285,
	separator_2_guest = 319,
	win_pointlabel = 289,
	win_points = 291,
	guest_info = 321
}

/// <summary>
/// Values here fall in three ranges: 1 and 2, then 147 to 181, then five- and six-digit values from
/// 10001 upward.
/// </summary>
public enum GUILink_multiplayerobjectivescreen {
	i_am_ready = 100022,
	objective_desc = 10002,
	objective_title = 10001,
	player_1_check = 100018,
	player_1_name = 162,
	player_1_photo = 168,
	player_1_photoframe = 156,
	player_1_winpoints = 172,
	player_2_check = 100019,
	player_2_name = 163,
	player_2_photo = 169,
	player_2_photoframe = 157,
	player_2_winpoints = 173,
	player_3_check = 100020,
	player_3_name = 164,
	player_3_photo = 170,
	player_3_photoframe = 158,
	player_3_winpoints = 174,
	player_4_check = 100021,
	player_ranking = 10008,
	player_title = 100016,
	player_you_name = 165,
	rank = 10009,
	rank_1_bar = 147,
	rank_2_bar = 148,
	rank_3_bar = 149,
	rank_4_bar = 150,
	rank_title = 100017,
	ranking_block = 10007,
	ranking_block_top = 1,
	ranking_number_title = 151,
	ranking_title = 10003,
	reward_1 = 153,
	/// <summary>
	/// reward_2 and reward_3 are 155 and 154, the reverse of their names' order.
	/// </summary>
	reward_2 = 155,
	reward_3 = 154,
	selection_1 = 180,
	selection_2 = 179,
	selection_3 = 181,
	separator_1 = 160,
	separator_2 = 161,
	starting_in = 10006,
	win_points = 100010,
	win_points_title = 100015,
	you_photo = 171,
	you_photoframe = 159,
	you_player = 100012,
	you_rank = 100013,
	you_rank_number = 176,
	you_ranking_block = 100011,
	you_separator_1 = 177,
	you_separator_2 = 178,
	you_win_points = 100014,
	you_winpoints = 175,
	ranking_block_bottom = 2
}

/// <summary>
/// The buttons and the icon of the send-message screen.
/// </summary>
public enum GUILink_multiplayersendmessage {
	button_botom = 297,
	button_middle_left_bottom = 301,
	button_middle_left_top = 298,
	button_middle_right_bottom = 300,
	button_middle_right_top = 299,
	button_top = 296,
	message_icon = 302
}

/// <summary>
/// Notifier dialog; the _nosub variants take 1, 2 and 3, and the others 126 to 130.
/// </summary>
public enum GUILink_notifier {
	notifier_button_ok = 127,
	notifier_background = 126,
	notifier_button_ok_nosub = 1,
	notifier_button_retry = 128,
	notifier_button_retry_nosub = 2,
	notifier_subtext = 129,
	notifier_text = 130,
	notifier_text_nosub = 3
}
