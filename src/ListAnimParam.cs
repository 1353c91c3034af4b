/// <summary>
/// Holds string constants, one per element and parameter pair, where each constant's name is an
/// element prefix followed by its own value upper-cased. The values are not unique: many names
/// share strings such as "t_hit", "t_end" or "b_on", so a value alone does not show which element
/// it belongs to. Being const, each value is inlined at compile time into the code that reads it.
/// </summary>
public static class ListAnimParam
{
	/// <summary>
	/// The value equals the part of the name after BG_CURSOR_, lower-cased, and new entries are
	/// expected to follow the same pattern.
	/// </summary>
	public const string BG_CURSOR_B_CURSOR = "b_cursor";

	public const string BG_EFFECT_I_PATTERN = "i_pattern";

	public const string BTN_ARROW_B_OFF = "b_off";

	public const string BTN_ARROW_T_HIT = "t_hit";

	/// <summary>
	/// Holds the same string as BTN_ARROW_T_HIT, so comparing values cannot tell the two constants
	/// apart.
	/// </summary>
	public const string BTN_DIFFICULTY_T_HIT = "t_hit";

	public const string BTN_OPE_B_ON = "b_on";

	public const string BTN_STAGE_AFTER_B_OFF = "b_off";

	public const string BTN_STAGE_AFTER_B_ON = "b_on";

	public const string BTN_STAGE_AFTER_T_HIT = "t_hit";

	public const string BTN_STAGE_AFTER_T_ON = "t_on";

	public const string BTN_STAGE_B_OFF = "b_off";

	public const string BTN_STAGE_B_ON = "b_on";

	public const string BTN_STAGE_T_HIT = "t_hit";

	public const string BTN_STAGE_T_ON = "t_on";

	public const string BTN_TEST_I_START = "i_start";

	public const string BTN_TEST_T_HIT = "t_hit";

	public const string BTN_TEST_T_OFF = "t_off";

	public const string BTN_TEST_T_ON = "t_on";

	public const string BTN_TEST_T_WAIT = "t_wait";

	public const string BTN_TOUCH_GROUP_B_MAIN = "b_main";

	/// <summary>
	/// One of many constants set to "t_end"; editing this value changes only this name, not the
	/// others that share the string.
	/// </summary>
	public const string BTN_TOUCH_SET_T_END = "t_end";

	public const string BTN1_B_EXIT = "b_exit";

	public const string BTN1_B_OFF = "b_off";

	public const string BTN1_B_ON = "b_on";

	public const string BTN1_T_HIT = "t_hit";

	public const string CHECKMARK_B_ON = "b_on";

	public const string DISPLAYFADE_T_END = "t_end";

	public const string LOADING_GROUP_T_END = "t_end";

	public const string MENU_BODY_T_END = "t_end";

	public const string MENU_CHAPTER_NAME_T_END = "t_end";

	public const string MENU_LINE_SIDE_T_END = "t_end";

	public const string MENU_TOP_DECO_CONTROLLER_T_END = "t_end";

	public const string MENU_TOP_DECO_I_PATTERN = "i_pattern";

	public const string MENU_TOP_DECO_PAGE_T_END = "t_end";

	public const string MENU_TOP_DECO_RESULT_T_END = "t_end";

	public const string MENU_TOP_DECO_SECTION_T_END = "t_end";

	public const string MENU_TOP_DECO_T_PAGE = "t_page";

	public const string MENU_TOP_DECO_T_SECTION = "t_section";

	public const string NUM_MAIN_GROUP_B_INPUT = "b_input";

	public const string NUM_MAIN_GROUP_T_MISS = "t_miss";

	public const string NUM_SUB_B_ANIM = "b_anim";

	public const string NUM_SUB_T_ERASE = "t_erase";

	public const string OPERATION_LANGUAGE_T_CLEAR = "t_clear";

	public const string PAGE_NUM_B_ON = "b_on";

	public const string PLAY_BG_LOOP_I_PATTERN = "i_pattern";

	public const string PRESS_ANY_BUTTON_GROUP_T_HIT = "t_hit";

	public const string SAVING_GROUP_T_END = "t_end";

	public const string SCENE_PLAY_BODY_B_IN = "b_in";

	public const string SCENE_PLAY_BODY_T_END = "t_end";

	public const string SCENE_POPUP_T_END = "t_end";

	public const string SLIDER_FRAME_B_ON = "b_on";

	/// <summary>
	/// The _L and _R suffixes give each side its own value, unlike the shared values used by most
	/// entries in this class.
	/// </summary>
	public const string STAGE_BUTTON_GROUP_T_IN_L = "t_in_l";

	public const string STAGE_BUTTON_GROUP_T_IN_R = "t_in_r";

	public const string STAGE_BUTTON_GROUP_T_OUT_L_START = "t_out_l_start";

	public const string STAGE_BUTTON_GROUP_T_OUT_R_START = "t_out_r_start";

	public const string STAGE_LINE_DECO_T_END = "t_end";

	/// <summary>
	/// The only constant with the value "i_mode"; the other i_ entries here are "i_pattern" or
	/// "i_start".
	/// </summary>
	public const string STAGE_MODE_I_MODE = "i_mode";

	public const string TITLE_LOGO_GROUP_B_FIRST = "b_first";

	public const string TITLE_LOGO_GROUP_T_SKIP = "t_skip";

	public const string WHEEL_PARTS_B_ALL = "b_all";

	public const string WHEEL_PARTS_B_SELECT = "b_select";

	public const string WHEEL_PARTS_T_INPUT_MAIN = "t_input_main";

	public const string WHEEL_PARTS_T_INPUT_SUB = "t_input_sub";

	/// <summary>
	/// Matches WHEEL_PARTS_T_INPUT_MAIN exactly, so either constant yields "t_input_main".
	/// </summary>
	public const string WHEEL_SELECT_FRAME_GROUP_T_INPUT_MAIN = "t_input_main";

	public const string WHEEL_SELECT_FRAME_GROUP_T_INPUT_SUB = "t_input_sub";

	public const string WHEEL_SELECT_NUM_B_ALL = "b_all";

	public const string WHEEL_SELECT_NUM_T_INPUT_MAIN = "t_input_main";

	public const string WHEEL_SELECT_NUM_T_INPUT_SUB = "t_input_sub";

	/// <summary>
	/// Placed after the alphabetical run of names; the order of declarations has no effect on any
	/// value.
	/// </summary>
	public const string TIMER_ONOFF_B_ON = "b_on";
}
