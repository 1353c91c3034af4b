/// <summary>
/// Holds the title scene's object names as const strings that other code can read in place of
/// literals. Many values are identical to fields in ListObjswMenuScene, such as Main Camera,
/// Manager, EventSystem, bg_Canvas and the par_effect_circle set. Each class keeps its own copy, so
/// editing one leaves the other unchanged. The class has no state and no methods.
/// </summary>
public static class ListObjswTitleScene
{
    /// <summary>背景UI用キャンバス</summary>
    public const string OBJ_BG_CANVAS = "bg_Canvas";
    /// <summary>フェードアウト用</summary>
    public const string OBJ_BG_FILL = "bg_fill";
    public const string OBJ_EFFECT_BACK = "effect_back";
    public const string OBJ_EFFECT_BG_GRADATION = "effect_bg_gradation";
    public const string OBJ_EN = "en";
    public const string OBJ_EVENT_SYSTEM = "EventSystem";
    /// <summary>
    /// Unlike the menu scene's font_1 to font_5, these values have no underscore before the digit.
    /// </summary>
    public const string OBJ_FONT1 = "font1";
    public const string OBJ_FONT2 = "font2";
    public const string OBJ_FONT3 = "font3";
    /// <summary>
    /// The image values also append their digit directly, giving image1 and image2.
    /// </summary>
    public const string OBJ_IMAGE1 = "image1";
    public const string OBJ_IMAGE2 = "image2";
    public const string OBJ_JP = "jp";
    /// <summary>
    /// The line values put the digit first and a letter after an underscore, giving line1_a,
    /// line1_b, line2_a and line2_b.
    /// </summary>
    public const string OBJ_LINE1_A = "line1_a";
    public const string OBJ_LINE1_B = "line1_b";
    public const string OBJ_LINE2_A = "line2_a";
    public const string OBJ_LINE2_B = "line2_b";
    public const string OBJ_LOGO_GROUP = "logo_group";
    public const string OBJ_MAIN_CAMERA = "Main Camera";
    public const string OBJ_MANAGER = "Manager";
    /// <summary>
    /// The masu values form ten letter groups, a to j, of different lengths. Groups a, b, i and j
    /// have 2 entries each, c, d, g and h have 4, and e and f have 6. That makes 36 entries in all,
    /// besides masu_all and masu_group.
    /// </summary>
    public const string OBJ_MASU_A_1 = "masu_a_1";
    public const string OBJ_MASU_A_2 = "masu_a_2";
    public const string OBJ_MASU_ALL = "masu_all";
    public const string OBJ_MASU_B_1 = "masu_b_1";
    public const string OBJ_MASU_B_2 = "masu_b_2";
    public const string OBJ_MASU_C_1 = "masu_c_1";
    public const string OBJ_MASU_C_2 = "masu_c_2";
    public const string OBJ_MASU_C_3 = "masu_c_3";
    public const string OBJ_MASU_C_4 = "masu_c_4";
    public const string OBJ_MASU_D_1 = "masu_d_1";
    public const string OBJ_MASU_D_2 = "masu_d_2";
    public const string OBJ_MASU_D_3 = "masu_d_3";
    public const string OBJ_MASU_D_4 = "masu_d_4";
    public const string OBJ_MASU_E_1 = "masu_e_1";
    public const string OBJ_MASU_E_2 = "masu_e_2";
    public const string OBJ_MASU_E_3 = "masu_e_3";
    public const string OBJ_MASU_E_4 = "masu_e_4";
    public const string OBJ_MASU_E_5 = "masu_e_5";
    public const string OBJ_MASU_E_6 = "masu_e_6";
    public const string OBJ_MASU_F_1 = "masu_f_1";
    public const string OBJ_MASU_F_2 = "masu_f_2";
    public const string OBJ_MASU_F_3 = "masu_f_3";
    public const string OBJ_MASU_F_4 = "masu_f_4";
    public const string OBJ_MASU_F_5 = "masu_f_5";
    public const string OBJ_MASU_F_6 = "masu_f_6";
    public const string OBJ_MASU_G_1 = "masu_g_1";
    public const string OBJ_MASU_G_2 = "masu_g_2";
    public const string OBJ_MASU_G_3 = "masu_g_3";
    public const string OBJ_MASU_G_4 = "masu_g_4";
    /// <summary>
    /// Although it sits between the g and h entries, this value has no letter or number and belongs
    /// to neither series.
    /// </summary>
    public const string OBJ_MASU_GROUP = "masu_group";
    public const string OBJ_MASU_H_1 = "masu_h_1";
    public const string OBJ_MASU_H_2 = "masu_h_2";
    public const string OBJ_MASU_H_3 = "masu_h_3";
    public const string OBJ_MASU_H_4 = "masu_h_4";
    public const string OBJ_MASU_I_1 = "masu_i_1";
    public const string OBJ_MASU_I_2 = "masu_i_2";
    public const string OBJ_MASU_J_1 = "masu_j_1";
    public const string OBJ_MASU_J_2 = "masu_j_2";
    public const string OBJ_MENU_CHAPTER_NAME = "menu_chapter_name";
    public const string OBJ_MENU_LINE_TITLE1_EFFECT1 = "menu_line_title1_effect1";
    public const string OBJ_MENU_LINE_TITLE1_EFFECT2 = "menu_line_title1_effect2";
    public const string OBJ_MENU_LINE_TITLE1_USE = "menu_line_title1_use";
    public const string OBJ_MENU_LINE_TITLE2 = "menu_line_title2";
    public const string OBJ_MENU_TITLE_GROUP = "menu_title_group";
    public const string OBJ_OTHER = "other";
    public const string OBJ_PAR_EFFECT_CIRCLE_008_FILL_A = "par_effect_circle_008_fill_a";
    public const string OBJ_PAR_EFFECT_CIRCLE_008_FILL_B = "par_effect_circle_008_fill_b";
    public const string OBJ_PAR_EFFECT_CIRCLE_064_FRAME = "par_effect_circle_064_frame";
    public const string OBJ_PAR_EFFECT_CIRCLE_064_MOYA = "par_effect_circle_064_moya";
    public const string OBJ_PRESS_ANY_BUTTON_GROUP = "press_any_button_group";
    public const string OBJ_RELAX = "relax";
    /// <summary>
    /// Like logo_group, title_logo_group and ver_group, this value pairs a bare name with a _group
    /// variant.
    /// </summary>
    public const string OBJ_RELAX_GROUP = "relax_group";
    public const string OBJ_SCENE_MENU_BG = "scene_menu_bg";
    public const string OBJ_SCENE_MENU_BG_EFFECT = "scene_menu_bg_effect";
    public const string OBJ_SCENE_TITLE = "scene_title";
    public const string OBJ_TITLE_BG = "title_bg";
    public const string OBJ_TITLE_FUNWARI = "title_funwari";
    public const string OBJ_TITLE_LOGO = "title_logo";
    public const string OBJ_TITLE_LOGO_GROUP = "title_logo_group";
    public const string OBJ_UI_CANVAS = "ui_Canvas";
    public const string OBJ_VER = "ver";
    public const string OBJ_VER_GROUP = "ver_group";
}
