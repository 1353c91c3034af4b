/// <summary>
/// Holds the menu scene's object names as const strings, one field per name, so other code can read
/// a field instead of typing the literal. Most fields are named OBJ_ followed by the value in upper
/// case, but the field names of EventSystem and Main Camera differ from their values. The class has
/// no state and no methods. Because the fields are const, C# copies each value into the code that
/// reads it at compile time, so assemblies built against an old value keep it until they are
/// rebuilt. Values are case-sensitive under ordinal comparison, and several of them mix upper and
/// lower case or contain a space.
/// </summary>
public static class ListObjswMenuScene
{
    /// <summary>
    /// No value appears twice in this class, but many values repeat ones in ListObjswTitleScene,
    /// and each class keeps its own copy.
    /// </summary>
    public const string OBJ_AFTER_BG = "after_bg";
    public const string OBJ_BG = "bg";
    public const string OBJ_BG_CANVAS = "bg_Canvas";
    public const string OBJ_BG_FILL = "bg_fill";
    public const string OBJ_BGM_GROUP = "bgm_group";
    public const string OBJ_BODY = "body";
    public const string OBJ_BTN_ARROW_LEFT = "btn_arrow_left";
    public const string OBJ_BTN_ARROW_RIGHT = "btn_arrow_right";
    /// <summary>
    /// The unknown2 and unknown3 suffixes match btn_bgm2 and btn_bgm3 below, while btn_bgm0 and
    /// btn_bgm1 have no unknown counterpart.
    /// </summary>
    public const string OBJ_BTN_BGM_UNKNOWN2 = "btn_bgm_unknown2";
    public const string OBJ_BTN_BGM_UNKNOWN3 = "btn_bgm_unknown3";
    /// <summary>
    /// The digit suffix 0 to 3 pairs each button with the checkmark that has the same suffix, for
    /// example btn_bgm2 and checkmark_bgm2, and the digit is not padded.
    /// </summary>
    public const string OBJ_BTN_BGM0 = "btn_bgm0";
    public const string OBJ_BTN_BGM1 = "btn_bgm1";
    public const string OBJ_BTN_BGM2 = "btn_bgm2";
    public const string OBJ_BTN_BGM3 = "btn_bgm3";
    public const string OBJ_BTN_DIFFICULTY = "btn_difficulty";
    public const string OBJ_BTN_EFFECT = "btn_effect";
    /// <summary>
    /// This follows the same pattern as the BGM buttons: only indexes 2 and 3 have unknown
    /// variants.
    /// </summary>
    public const string OBJ_BTN_EFFECT_UNKNOWN2 = "btn_effect_unknown2";
    public const string OBJ_BTN_EFFECT_UNKNOWN3 = "btn_effect_unknown3";
    public const string OBJ_BTN_EFFECT0 = "btn_effect0";
    public const string OBJ_BTN_EFFECT1 = "btn_effect1";
    public const string OBJ_BTN_EFFECT2 = "btn_effect2";
    public const string OBJ_BTN_EFFECT3 = "btn_effect3";
    public const string OBJ_BTN_FRAME_1 = "btn_frame_1";
    public const string OBJ_BTN_FRAME_2 = "btn_frame_2";
    public const string OBJ_BTN_IMAGE_1 = "btn_image_1";
    public const string OBJ_BTN_IMAGE_2 = "btn_image_2";
    /// <summary>
    /// Stage numbers are zero-padded to two digits, so index 3 gives btn_stage_03 and index 10
    /// gives btn_stage_10. Joining "btn_stage_" with an unpadded 3 gives btn_stage_3, which matches
    /// none of these values.
    /// </summary>
    public const string OBJ_BTN_STAGE_01 = "btn_stage_01";
    public const string OBJ_BTN_STAGE_02 = "btn_stage_02";
    public const string OBJ_BTN_STAGE_03 = "btn_stage_03";
    public const string OBJ_BTN_STAGE_04 = "btn_stage_04";
    public const string OBJ_BTN_STAGE_05 = "btn_stage_05";
    public const string OBJ_BTN_STAGE_06 = "btn_stage_06";
    public const string OBJ_BTN_STAGE_07 = "btn_stage_07";
    public const string OBJ_BTN_STAGE_08 = "btn_stage_08";
    public const string OBJ_BTN_STAGE_09 = "btn_stage_09";
    public const string OBJ_BTN_STAGE_10 = "btn_stage_10";
    /// <summary>
    /// The after_ set mirrors the ten stage buttons and uses the same two-digit padding, running
    /// from 01 to 10.
    /// </summary>
    public const string OBJ_BTN_STAGE_AFTER_01 = "btn_stage_after_01";
    public const string OBJ_BTN_STAGE_AFTER_02 = "btn_stage_after_02";
    public const string OBJ_BTN_STAGE_AFTER_03 = "btn_stage_after_03";
    public const string OBJ_BTN_STAGE_AFTER_04 = "btn_stage_after_04";
    public const string OBJ_BTN_STAGE_AFTER_05 = "btn_stage_after_05";
    public const string OBJ_BTN_STAGE_AFTER_06 = "btn_stage_after_06";
    public const string OBJ_BTN_STAGE_AFTER_07 = "btn_stage_after_07";
    public const string OBJ_BTN_STAGE_AFTER_08 = "btn_stage_after_08";
    public const string OBJ_BTN_STAGE_AFTER_09 = "btn_stage_after_09";
    public const string OBJ_BTN_STAGE_AFTER_10 = "btn_stage_after_10";
    public const string OBJ_BTN_USE = "btn_use";
    /// <summary>
    /// This group of eight uses the prefix btn1_ rather than btn_, so a prefix match on btn_ does
    /// not return any of them.
    /// </summary>
    public const string OBJ_BTN1_DATADELETE = "btn1_datadelete";
    public const string OBJ_BTN1_ENGLISH = "btn1_english";
    public const string OBJ_BTN1_HOWTO = "btn1_howto";
    public const string OBJ_BTN1_JAPANESE = "btn1_japanese";
    public const string OBJ_BTN1_LANGUAGE = "btn1_language";
    public const string OBJ_BTN1_NO = "btn1_no";
    public const string OBJ_BTN1_TOTITLE = "btn1_totitle";
    public const string OBJ_BTN1_YES = "btn1_yes";
    /// <summary>
    /// Ten checkmark values exist: bgm0 to bgm3, effect0 to effect3, english and japanese.
    /// </summary>
    public const string OBJ_CHECKMARK_BGM0 = "checkmark_bgm0";
    public const string OBJ_CHECKMARK_BGM1 = "checkmark_bgm1";
    public const string OBJ_CHECKMARK_BGM2 = "checkmark_bgm2";
    public const string OBJ_CHECKMARK_BGM3 = "checkmark_bgm3";
    public const string OBJ_CHECKMARK_EFFECT0 = "checkmark_effect0";
    public const string OBJ_CHECKMARK_EFFECT1 = "checkmark_effect1";
    public const string OBJ_CHECKMARK_EFFECT2 = "checkmark_effect2";
    public const string OBJ_CHECKMARK_EFFECT3 = "checkmark_effect3";
    /// <summary>
    /// The two language checkmarks share their suffixes with btn1_english and btn1_japanese, not
    /// with the values en and jp.
    /// </summary>
    public const string OBJ_CHECKMARK_ENGLISH = "checkmark_english";
    public const string OBJ_CHECKMARK_JAPANESE = "checkmark_japanese";
    public const string OBJ_CLEARED_BG = "cleared_bg";
    public const string OBJ_CLEARED_SET = "cleared_set";
    public const string OBJ_EFFECT_BACK = "effect_back";
    public const string OBJ_EFFECT_BG_GRADATION = "effect_bg_gradation";
    public const string OBJ_EFFECT_GROUP = "effect_group";
    public const string OBJ_EFFECT_NAME_BGM = "effect_name_bgm";
    public const string OBJ_EFFECT_NAME_EFFECT = "effect_name_effect";
    /// <summary>
    /// The values en and jp are bare two-letter strings, separate from the english and japanese
    /// suffixes used by the button and checkmark names.
    /// </summary>
    public const string OBJ_EN = "en";
    /// <summary>
    /// Unlike most values here, this one is written in Pascal case with no underscore, so under
    /// ordinal comparison eventsystem would count as a different name.
    /// </summary>
    public const string OBJ_EVENT_SYSTEM = "EventSystem";
    public const string OBJ_FONT = "font";
    /// <summary>
    /// The digit suffixes here are not padded, running from font_1 to font_5, unlike the two-digit
    /// stage numbers.
    /// </summary>
    public const string OBJ_FONT_1 = "font_1";
    public const string OBJ_FONT_2 = "font_2";
    public const string OBJ_FONT_3 = "font_3";
    public const string OBJ_FONT_4 = "font_4";
    public const string OBJ_FONT_5 = "font_5";
    public const string OBJ_FONT_ALL = "font_all";
    public const string OBJ_FONT_CORON = "font_coron";
    public const string OBJ_FONT_NOW = "font_now";
    public const string OBJ_FONT_PERIOD = "font_period";
    public const string OBJ_FRAME = "frame";
    public const string OBJ_FRAME_1 = "frame_1";
    public const string OBJ_FRAME_2 = "frame_2";
    public const string OBJ_ICON_CONTINUE = "icon_continue";
    public const string OBJ_ICON_SPEAKER_MAX = "icon_speaker_max";
    public const string OBJ_ICON_SPEAKER_MIN = "icon_speaker_min";
    public const string OBJ_IMAGE_HOWTO = "image_howto";
    public const string OBJ_JP = "jp";
    public const string OBJ_LINE_1 = "line_1";
    public const string OBJ_LINE_2 = "line_2";
    public const string OBJ_LINE_3 = "line_3";
    public const string OBJ_LINE_FRAME = "line_frame";
    /// <summary>
    /// The value contains a space and capitals, so it cannot be built by joining lowercase words
    /// with underscores the way most other values can.
    /// </summary>
    public const string OBJ_MAIN_CAMERA = "Main Camera";
    public const string OBJ_MANAGER = "Manager";
    public const string OBJ_MENU_BODY_GROUP = "menu_body_group";
    public const string OBJ_MENU_CHAPTER_NAME = "menu_chapter_name";
    public const string OBJ_MENU_LINE_SIDE = "menu_line_side";
    /// <summary>
    /// The three menu_line_title1_ values and menu_line_title2 have identical values in
    /// ListObjswTitleScene.
    /// </summary>
    public const string OBJ_MENU_LINE_TITLE1_EFFECT1 = "menu_line_title1_effect1";
    public const string OBJ_MENU_LINE_TITLE1_EFFECT2 = "menu_line_title1_effect2";
    public const string OBJ_MENU_LINE_TITLE1_USE = "menu_line_title1_use";
    public const string OBJ_MENU_LINE_TITLE2 = "menu_line_title2";
    public const string OBJ_MENU_LINE_TOP_1 = "menu_line_top_1";
    public const string OBJ_MENU_LINE_TOP_2 = "menu_line_top_2";
    public const string OBJ_MENU_TITLE_GROUP = "menu_title_group";
    public const string OBJ_MENU_TOP_DECO_PAGE = "menu_top_deco_page";
    public const string OBJ_MENU_TOP_DECO_SECTION = "menu_top_deco_section";
    public const string OBJ_MODE_EASY = "mode_easy";
    public const string OBJ_MODE_HARD = "mode_hard";
    public const string OBJ_MODE_NORMAL = "mode_normal";
    public const string OBJ_NAME_EFFECT = "name_effect";
    public const string OBJ_NAME_EFFECT1 = "name_effect1";
    public const string OBJ_NAME_EFFECT2 = "name_effect2";
    public const string OBJ_NAME_EFFECT3 = "name_effect3";
    public const string OBJ_NAME_UNKNOWN = "name_unknown";
    public const string OBJ_NUM = "num";
    public const string OBJ_OFF = "off";
    public const string OBJ_ON = "on";
    public const string OBJ_OPE_A_OK = "ope_a_ok";
    public const string OBJ_OPE_B_BACK = "ope_b_back";
    public const string OBJ_OPE_STAGE_B_CONTINUE = "ope_stage_b_continue";
    public const string OBJ_OPE_STAGE_MINUS_OPTIONS = "ope_stage_minus_options";
    public const string OBJ_OPE_STAGE_Y_EFFECT = "ope_stage_y_effect";
    public const string OBJ_PAGE_1 = "page_1";
    public const string OBJ_PAGE_2 = "page_2";
    public const string OBJ_PAGE_BG = "page_bg";
    /// <summary>
    /// Page numbers run from 1 to 6 without padding, and page_1 and page_2 are separate values that
    /// do not share this prefix.
    /// </summary>
    public const string OBJ_PAGE_NUM_1 = "page_num_1";
    public const string OBJ_PAGE_NUM_2 = "page_num_2";
    public const string OBJ_PAGE_NUM_3 = "page_num_3";
    public const string OBJ_PAGE_NUM_4 = "page_num_4";
    public const string OBJ_PAGE_NUM_5 = "page_num_5";
    public const string OBJ_PAGE_NUM_6 = "page_num_6";
    public const string OBJ_PAGE_SET = "page_set";
    /// <summary>
    /// These four values, like scene_menu_bg and scene_menu_bg_effect, are identical in
    /// ListObjswTitleScene.
    /// </summary>
    public const string OBJ_PAR_EFFECT_CIRCLE_008_FILL_A = "par_effect_circle_008_fill_a";
    public const string OBJ_PAR_EFFECT_CIRCLE_008_FILL_B = "par_effect_circle_008_fill_b";
    public const string OBJ_PAR_EFFECT_CIRCLE_064_FRAME = "par_effect_circle_064_frame";
    public const string OBJ_PAR_EFFECT_CIRCLE_064_MOYA = "par_effect_circle_064_moya";
    public const string OBJ_SCENE_MENU_BG = "scene_menu_bg";
    public const string OBJ_SCENE_MENU_BG_EFFECT = "scene_menu_bg_effect";
    public const string OBJ_SCENE_MENU_DATADELETE = "scene_menu_datadelete";
    public const string OBJ_SCENE_MENU_EFFECT = "scene_menu_effect";
    public const string OBJ_SCENE_MENU_HOWTO = "scene_menu_howto";
    public const string OBJ_SCENE_MENU_LANGUAGE = "scene_menu_language";
    public const string OBJ_SCENE_MENU_OPTIONS = "scene_menu_options";
    /// <summary>
    /// This value differs from scene_menu_options only by its _notimer suffix, so a prefix match on
    /// scene_menu_options finds both.
    /// </summary>
    public const string OBJ_SCENE_MENU_OPTIONS_NOTIMER = "scene_menu_options_notimer";
    public const string OBJ_SCENE_MENU_STAGE = "scene_menu_stage";
    public const string OBJ_SCENE_POPUP_STAGE = "scene_popup_stage";
    public const string OBJ_SECTION_BGM = "section_bgm";
    public const string OBJ_SECTION_SE = "section_se";
    public const string OBJ_SECTION_TIMER = "section_timer";
    public const string OBJ_SELECT = "select";
    public const string OBJ_SLIDER_BG = "slider_bg";
    public const string OBJ_SLIDER_FILL = "slider_fill";
    public const string OBJ_SLIDER_FRAME = "slider_frame";
    public const string OBJ_SLIDER_GROUP = "slider_group";
    /// <summary>
    /// The slider points form two series: 1_1 to 1_3 has three points and 2_1 to 2_8 has eight. The
    /// first number names the series, and the second counts from 1 within it.
    /// </summary>
    public const string OBJ_SLIDER_POINT_1_1 = "slider_point_1_1";
    public const string OBJ_SLIDER_POINT_1_2 = "slider_point_1_2";
    public const string OBJ_SLIDER_POINT_1_3 = "slider_point_1_3";
    public const string OBJ_SLIDER_POINT_2_1 = "slider_point_2_1";
    public const string OBJ_SLIDER_POINT_2_2 = "slider_point_2_2";
    public const string OBJ_SLIDER_POINT_2_3 = "slider_point_2_3";
    public const string OBJ_SLIDER_POINT_2_4 = "slider_point_2_4";
    public const string OBJ_SLIDER_POINT_2_5 = "slider_point_2_5";
    public const string OBJ_SLIDER_POINT_2_6 = "slider_point_2_6";
    public const string OBJ_SLIDER_POINT_2_7 = "slider_point_2_7";
    public const string OBJ_SLIDER_POINT_2_8 = "slider_point_2_8";
    public const string OBJ_SLIDER_SET_BGM = "slider_set_bgm";
    public const string OBJ_SLIDER_SET_SE = "slider_set_se";
    public const string OBJ_STAGE_BUTTON_GROUP = "stage_button_group";
    public const string OBJ_STAGE_FONT = "stage_font";
    /// <summary>
    /// The series separate their digits differently: stage_line_deco1 and stage_line_deco2 append
    /// the digit directly, while stage_x_frame_1 and stage_x_frame_2 put an underscore before it.
    /// </summary>
    public const string OBJ_STAGE_LINE_DECO = "stage_line_deco";
    public const string OBJ_STAGE_LINE_DECO1 = "stage_line_deco1";
    public const string OBJ_STAGE_LINE_DECO2 = "stage_line_deco2";
    public const string OBJ_STAGE_MODE = "stage_mode";
    public const string OBJ_STAGE_X_FRAME_1 = "stage_x_frame_1";
    public const string OBJ_STAGE_X_FRAME_2 = "stage_x_frame_2";
    public const string OBJ_TEXT = "text";
    public const string OBJ_TIME_FONT = "time_font";
    public const string OBJ_TIMER_ONOFF = "timer_onoff";
    public const string OBJ_TIMER_SET = "timer_set";
    /// <summary>
    /// These values mix case in the same way as bg_Canvas, and the 2 in ui_Canvas2 follows without
    /// an underscore.
    /// </summary>
    public const string OBJ_UI_CANVAS = "ui_Canvas";
    public const string OBJ_UI_CANVAS2 = "ui_Canvas2";
}
