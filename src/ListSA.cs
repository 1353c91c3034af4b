/// <summary>
/// Maps a fixed set of integer codes to name strings: each public constant holds the position of
/// its string in list_sa, and getn(no) returns list_sa[no]. Callers pass one of the constants, so
/// the numbering of the constants and the order of the string array must move together, and a
/// string inserted or removed shifts every later index. The list is wrapped read-only when the type
/// initializes, and nothing in this class changes it afterwards. Entries are grouped by name
/// prefix, and most groups repeat a fixed run of suffixes in the same order, so an index inside a
/// group can be computed from the group's first constant.
/// </summary>
public static class ListSA
{
	/// <summary>
	/// The constants run from 0 to 371 with no gaps or repeats, one per entry of list_sa, and each
	/// value is the position of the string whose text corresponds to the name. Because they are
	/// const, their values are copied into calling code when it compiles, so renumbering here only
	/// reaches callers that are rebuilt. The first group has four entries: left at 0 and 1, and
	/// right at 2 and 3, each as a _2_GP entry followed by its _3_KB entry.
	/// </summary>
	public const int CHGPARTS_BTN_ARROW_LEFT_2_GP = 0;
	public const int CHGPARTS_BTN_ARROW_LEFT_3_KB = 1;
	public const int CHGPARTS_BTN_ARROW_RIGHT_2_GP = 2;
	public const int CHGPARTS_BTN_ARROW_RIGHT_3_KB = 3;
	/// <summary>
	/// Each BTN_OPE_PLAY group spans 20 values. The suffixes cn, en, fr, ge, it, jp, ko, po, sp and
	/// tw come in that order, each as a _2_GP entry at an even offset followed by its _3_KB entry.
	/// The value is base + 2 × (position of the suffix) + 0 for _2_GP or 1 for _3_KB. For this A
	/// group the base is 4, so jp (position 5) gives 4 + 10 = 14, and its _3_KB twin is 15.
	/// </summary>
	public const int CHGPARTS_BTN_OPE_PLAY_A_CN_2_GP = 4;
	public const int CHGPARTS_BTN_OPE_PLAY_A_CN_3_KB = 5;
	public const int CHGPARTS_BTN_OPE_PLAY_A_EN_2_GP = 6;
	public const int CHGPARTS_BTN_OPE_PLAY_A_EN_3_KB = 7;
	public const int CHGPARTS_BTN_OPE_PLAY_A_FR_2_GP = 8;
	public const int CHGPARTS_BTN_OPE_PLAY_A_FR_3_KB = 9;
	public const int CHGPARTS_BTN_OPE_PLAY_A_GE_2_GP = 10;
	public const int CHGPARTS_BTN_OPE_PLAY_A_GE_3_KB = 11;
	public const int CHGPARTS_BTN_OPE_PLAY_A_IT_2_GP = 12;
	public const int CHGPARTS_BTN_OPE_PLAY_A_IT_3_KB = 13;
	public const int CHGPARTS_BTN_OPE_PLAY_A_JP_2_GP = 14;
	public const int CHGPARTS_BTN_OPE_PLAY_A_JP_3_KB = 15;
	public const int CHGPARTS_BTN_OPE_PLAY_A_KO_2_GP = 16;
	public const int CHGPARTS_BTN_OPE_PLAY_A_KO_3_KB = 17;
	public const int CHGPARTS_BTN_OPE_PLAY_A_PO_2_GP = 18;
	public const int CHGPARTS_BTN_OPE_PLAY_A_PO_3_KB = 19;
	public const int CHGPARTS_BTN_OPE_PLAY_A_SP_2_GP = 20;
	public const int CHGPARTS_BTN_OPE_PLAY_A_SP_3_KB = 21;
	public const int CHGPARTS_BTN_OPE_PLAY_A_TW_2_GP = 22;
	public const int CHGPARTS_BTN_OPE_PLAY_A_TW_3_KB = 23;
	/// <summary>
	/// The B group repeats the same 20-entry layout, starting at 24, directly after the last A
	/// entry at 23. Its tw _3_KB entry therefore lands on 24 + 2 × 9 + 1 = 43.
	/// </summary>
	public const int CHGPARTS_BTN_OPE_PLAY_B_CN_2_GP = 24;
	public const int CHGPARTS_BTN_OPE_PLAY_B_CN_3_KB = 25;
	public const int CHGPARTS_BTN_OPE_PLAY_B_EN_2_GP = 26;
	public const int CHGPARTS_BTN_OPE_PLAY_B_EN_3_KB = 27;
	public const int CHGPARTS_BTN_OPE_PLAY_B_FR_2_GP = 28;
	public const int CHGPARTS_BTN_OPE_PLAY_B_FR_3_KB = 29;
	public const int CHGPARTS_BTN_OPE_PLAY_B_GE_2_GP = 30;
	public const int CHGPARTS_BTN_OPE_PLAY_B_GE_3_KB = 31;
	public const int CHGPARTS_BTN_OPE_PLAY_B_IT_2_GP = 32;
	public const int CHGPARTS_BTN_OPE_PLAY_B_IT_3_KB = 33;
	public const int CHGPARTS_BTN_OPE_PLAY_B_JP_2_GP = 34;
	public const int CHGPARTS_BTN_OPE_PLAY_B_JP_3_KB = 35;
	public const int CHGPARTS_BTN_OPE_PLAY_B_KO_2_GP = 36;
	public const int CHGPARTS_BTN_OPE_PLAY_B_KO_3_KB = 37;
	public const int CHGPARTS_BTN_OPE_PLAY_B_PO_2_GP = 38;
	public const int CHGPARTS_BTN_OPE_PLAY_B_PO_3_KB = 39;
	public const int CHGPARTS_BTN_OPE_PLAY_B_SP_2_GP = 40;
	public const int CHGPARTS_BTN_OPE_PLAY_B_SP_3_KB = 41;
	public const int CHGPARTS_BTN_OPE_PLAY_B_TW_2_GP = 42;
	public const int CHGPARTS_BTN_OPE_PLAY_B_TW_3_KB = 43;
	/// <summary>
	/// The MINUS group starts at 44 with the same layout. Its en _2_GP entry is 44 + 2 × 1 = 46,
	/// which matches btn_ope_play_minus_en_2GP at index 46 of list_sa.
	/// </summary>
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_CN_2_GP = 44;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_CN_3_KB = 45;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_EN_2_GP = 46;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_EN_3_KB = 47;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_FR_2_GP = 48;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_FR_3_KB = 49;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_GE_2_GP = 50;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_GE_3_KB = 51;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_IT_2_GP = 52;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_IT_3_KB = 53;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_JP_2_GP = 54;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_JP_3_KB = 55;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_KO_2_GP = 56;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_KO_3_KB = 57;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_PO_2_GP = 58;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_PO_3_KB = 59;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_SP_2_GP = 60;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_SP_3_KB = 61;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_TW_2_GP = 62;
	public const int CHGPARTS_BTN_OPE_PLAY_MINUS_TW_3_KB = 63;
	/// <summary>
	/// The Y group, with base 64, is the last of the four 20-entry play groups. Together the four
	/// cover 4 to 83, and the next group begins at 84.
	/// </summary>
	public const int CHGPARTS_BTN_OPE_PLAY_Y_CN_2_GP = 64;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_CN_3_KB = 65;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_EN_2_GP = 66;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_EN_3_KB = 67;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_FR_2_GP = 68;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_FR_3_KB = 69;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_GE_2_GP = 70;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_GE_3_KB = 71;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_IT_2_GP = 72;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_IT_3_KB = 73;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_JP_2_GP = 74;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_JP_3_KB = 75;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_KO_2_GP = 76;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_KO_3_KB = 77;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_PO_2_GP = 78;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_PO_3_KB = 79;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_SP_2_GP = 80;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_SP_3_KB = 81;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_TW_2_GP = 82;
	public const int CHGPARTS_BTN_OPE_PLAY_Y_TW_3_KB = 83;
	/// <summary>
	/// The BTN_RESULT group breaks the 20-entry pattern. It holds 18 values: an untagged
	/// _2_GP/_3_KB pair at 84 and 85, followed by pairs for cn, fr, ge, it, ko, po, sp and tw only.
	/// The base-plus-offset arithmetic of the play groups doesn't carry over here; for example ko
	/// is at 94, not the 84 + 2 × 6 = 96 that the play layout would give.
	/// </summary>
	public const int CHGPARTS_BTN_RESULT_2_GP = 84;
	public const int CHGPARTS_BTN_RESULT_3_KB = 85;
	/// <summary>
	/// From here the pairs step by two in the listed order, so tw _3_KB closes the group at 101.
	/// </summary>
	public const int CHGPARTS_BTN_RESULT_CN_2_GP = 86;
	public const int CHGPARTS_BTN_RESULT_CN_3_KB = 87;
	public const int CHGPARTS_BTN_RESULT_FR_2_GP = 88;
	public const int CHGPARTS_BTN_RESULT_FR_3_KB = 89;
	public const int CHGPARTS_BTN_RESULT_GE_2_GP = 90;
	public const int CHGPARTS_BTN_RESULT_GE_3_KB = 91;
	public const int CHGPARTS_BTN_RESULT_IT_2_GP = 92;
	public const int CHGPARTS_BTN_RESULT_IT_3_KB = 93;
	public const int CHGPARTS_BTN_RESULT_KO_2_GP = 94;
	public const int CHGPARTS_BTN_RESULT_KO_3_KB = 95;
	public const int CHGPARTS_BTN_RESULT_PO_2_GP = 96;
	public const int CHGPARTS_BTN_RESULT_PO_3_KB = 97;
	public const int CHGPARTS_BTN_RESULT_SP_2_GP = 98;
	public const int CHGPARTS_BTN_RESULT_SP_3_KB = 99;
	public const int CHGPARTS_BTN_RESULT_TW_2_GP = 100;
	public const int CHGPARTS_BTN_RESULT_TW_3_KB = 101;
	/// <summary>
	/// The 120px digit names sit at 102 plus the digit, from digit 0 at 102 to digit 9 at 111. A
	/// digit d becomes its index as CHGPARTS_FONT_120PX_0 + d; for example 102 + 7 = 109 gives
	/// font_120px_7. This only works while the ten entries stay consecutive and in digit order.
	/// </summary>
	public const int CHGPARTS_FONT_120PX_0 = 102;
	public const int CHGPARTS_FONT_120PX_1 = 103;
	public const int CHGPARTS_FONT_120PX_2 = 104;
	public const int CHGPARTS_FONT_120PX_3 = 105;
	public const int CHGPARTS_FONT_120PX_4 = 106;
	public const int CHGPARTS_FONT_120PX_5 = 107;
	public const int CHGPARTS_FONT_120PX_6 = 108;
	public const int CHGPARTS_FONT_120PX_7 = 109;
	public const int CHGPARTS_FONT_120PX_8 = 110;
	public const int CHGPARTS_FONT_120PX_9 = 111;
	/// <summary>
	/// The 60px set repeats the digits at 112 + d and then adds three extra entries, so its range
	/// is 112 to 124. For digit 4 the index is 112 + 4 = 116, which gives font_60px_4.
	/// </summary>
	public const int CHGPARTS_FONT_60PX_0 = 112;
	public const int CHGPARTS_FONT_60PX_1 = 113;
	public const int CHGPARTS_FONT_60PX_2 = 114;
	public const int CHGPARTS_FONT_60PX_3 = 115;
	public const int CHGPARTS_FONT_60PX_4 = 116;
	public const int CHGPARTS_FONT_60PX_5 = 117;
	public const int CHGPARTS_FONT_60PX_6 = 118;
	public const int CHGPARTS_FONT_60PX_7 = 119;
	public const int CHGPARTS_FONT_60PX_8 = 120;
	public const int CHGPARTS_FONT_60PX_9 = 121;
	/// <summary>
	/// CORON, PERIOD and PLUS follow the 60px digits at 122, 123 and 124. Code that adds an offset
	/// to CHGPARTS_FONT_60PX_0 reaches them with offsets 10, 11 and 12, so any offset above 9 no
	/// longer names a digit.
	/// </summary>
	public const int CHGPARTS_FONT_60PX_CORON = 122;
	public const int CHGPARTS_FONT_60PX_PERIOD = 123;
	public const int CHGPARTS_FONT_60PX_PLUS = 124;
	/// <summary>
	/// The P_MAIN set numbers its names 1 to 9 rather than 0 to 9, so name n sits at 124 + n:
	/// font_p_main_1 is at 125 and font_p_main_9 at 133. An offset taken from
	/// CHGPARTS_FONT_P_MAIN_1 must therefore be n - 1.
	/// </summary>
	public const int CHGPARTS_FONT_P_MAIN_1 = 125;
	public const int CHGPARTS_FONT_P_MAIN_2 = 126;
	public const int CHGPARTS_FONT_P_MAIN_3 = 127;
	public const int CHGPARTS_FONT_P_MAIN_4 = 128;
	public const int CHGPARTS_FONT_P_MAIN_5 = 129;
	public const int CHGPARTS_FONT_P_MAIN_6 = 130;
	public const int CHGPARTS_FONT_P_MAIN_7 = 131;
	public const int CHGPARTS_FONT_P_MAIN_8 = 132;
	public const int CHGPARTS_FONT_P_MAIN_9 = 133;
	/// <summary>
	/// P_SUB uses the same 1-to-9 numbering at 133 + n, so font_p_sub_5 is at 133 + 5 = 138.
	/// </summary>
	public const int CHGPARTS_FONT_P_SUB_1 = 134;
	public const int CHGPARTS_FONT_P_SUB_2 = 135;
	public const int CHGPARTS_FONT_P_SUB_3 = 136;
	public const int CHGPARTS_FONT_P_SUB_4 = 137;
	public const int CHGPARTS_FONT_P_SUB_5 = 138;
	public const int CHGPARTS_FONT_P_SUB_6 = 139;
	public const int CHGPARTS_FONT_P_SUB_7 = 140;
	public const int CHGPARTS_FONT_P_SUB_8 = 141;
	public const int CHGPARTS_FONT_P_SUB_9 = 142;
	/// <summary>
	/// P_WHEEL is the last of the name sets, at 142 + n for n from 1 to 9, and ends at 151. The
	/// glyph sets together occupy 102 to 151.
	/// </summary>
	public const int CHGPARTS_FONT_P_WHEEL_1 = 143;
	public const int CHGPARTS_FONT_P_WHEEL_2 = 144;
	public const int CHGPARTS_FONT_P_WHEEL_3 = 145;
	public const int CHGPARTS_FONT_P_WHEEL_4 = 146;
	public const int CHGPARTS_FONT_P_WHEEL_5 = 147;
	public const int CHGPARTS_FONT_P_WHEEL_6 = 148;
	public const int CHGPARTS_FONT_P_WHEEL_7 = 149;
	public const int CHGPARTS_FONT_P_WHEEL_8 = 150;
	public const int CHGPARTS_FONT_P_WHEEL_9 = 151;
	/// <summary>
	/// OPE_A_OK uses the same 20-entry layout as the play groups, with base 152, so its entries run
	/// to 171. For sp (position 8) the _3_KB entry is 152 + 16 + 1 = 169.
	/// </summary>
	public const int CHGPARTS_OPE_A_OK_CN_2_GP = 152;
	public const int CHGPARTS_OPE_A_OK_CN_3_KB = 153;
	public const int CHGPARTS_OPE_A_OK_EN_2_GP = 154;
	public const int CHGPARTS_OPE_A_OK_EN_3_KB = 155;
	public const int CHGPARTS_OPE_A_OK_FR_2_GP = 156;
	public const int CHGPARTS_OPE_A_OK_FR_3_KB = 157;
	public const int CHGPARTS_OPE_A_OK_GE_2_GP = 158;
	public const int CHGPARTS_OPE_A_OK_GE_3_KB = 159;
	public const int CHGPARTS_OPE_A_OK_IT_2_GP = 160;
	public const int CHGPARTS_OPE_A_OK_IT_3_KB = 161;
	public const int CHGPARTS_OPE_A_OK_JP_2_GP = 162;
	public const int CHGPARTS_OPE_A_OK_JP_3_KB = 163;
	public const int CHGPARTS_OPE_A_OK_KO_2_GP = 164;
	public const int CHGPARTS_OPE_A_OK_KO_3_KB = 165;
	public const int CHGPARTS_OPE_A_OK_PO_2_GP = 166;
	public const int CHGPARTS_OPE_A_OK_PO_3_KB = 167;
	public const int CHGPARTS_OPE_A_OK_SP_2_GP = 168;
	public const int CHGPARTS_OPE_A_OK_SP_3_KB = 169;
	public const int CHGPARTS_OPE_A_OK_TW_2_GP = 170;
	public const int CHGPARTS_OPE_A_OK_TW_3_KB = 171;
	/// <summary>
	/// OPE_B_BACK has base 172 and the same layout. The STAGE groups follow it directly, so the
	/// five 20-entry OPE groups from 152 through 251 start 20 apart.
	/// </summary>
	public const int CHGPARTS_OPE_B_BACK_CN_2_GP = 172;
	public const int CHGPARTS_OPE_B_BACK_CN_3_KB = 173;
	public const int CHGPARTS_OPE_B_BACK_EN_2_GP = 174;
	public const int CHGPARTS_OPE_B_BACK_EN_3_KB = 175;
	public const int CHGPARTS_OPE_B_BACK_FR_2_GP = 176;
	public const int CHGPARTS_OPE_B_BACK_FR_3_KB = 177;
	public const int CHGPARTS_OPE_B_BACK_GE_2_GP = 178;
	public const int CHGPARTS_OPE_B_BACK_GE_3_KB = 179;
	public const int CHGPARTS_OPE_B_BACK_IT_2_GP = 180;
	public const int CHGPARTS_OPE_B_BACK_IT_3_KB = 181;
	public const int CHGPARTS_OPE_B_BACK_JP_2_GP = 182;
	public const int CHGPARTS_OPE_B_BACK_JP_3_KB = 183;
	public const int CHGPARTS_OPE_B_BACK_KO_2_GP = 184;
	public const int CHGPARTS_OPE_B_BACK_KO_3_KB = 185;
	public const int CHGPARTS_OPE_B_BACK_PO_2_GP = 186;
	public const int CHGPARTS_OPE_B_BACK_PO_3_KB = 187;
	public const int CHGPARTS_OPE_B_BACK_SP_2_GP = 188;
	public const int CHGPARTS_OPE_B_BACK_SP_3_KB = 189;
	public const int CHGPARTS_OPE_B_BACK_TW_2_GP = 190;
	public const int CHGPARTS_OPE_B_BACK_TW_3_KB = 191;
	/// <summary>
	/// STAGE_B_CONTINUE starts at 192. Its cn _2_GP entry is the base itself, and its tw _3_KB
	/// entry is 192 + 19 = 211.
	/// </summary>
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_CN_2_GP = 192;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_CN_3_KB = 193;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_EN_2_GP = 194;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_EN_3_KB = 195;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_FR_2_GP = 196;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_FR_3_KB = 197;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_GE_2_GP = 198;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_GE_3_KB = 199;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_IT_2_GP = 200;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_IT_3_KB = 201;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_JP_2_GP = 202;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_JP_3_KB = 203;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_KO_2_GP = 204;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_KO_3_KB = 205;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_PO_2_GP = 206;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_PO_3_KB = 207;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_SP_2_GP = 208;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_SP_3_KB = 209;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_TW_2_GP = 210;
	public const int CHGPARTS_OPE_STAGE_B_CONTINUE_TW_3_KB = 211;
	/// <summary>
	/// STAGE_MINUS_OPTIONS starts at 212 with the same suffix order; its it _2_GP entry is 212 + 2
	/// × 4 = 220.
	/// </summary>
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_CN_2_GP = 212;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_CN_3_KB = 213;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_EN_2_GP = 214;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_EN_3_KB = 215;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_FR_2_GP = 216;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_FR_3_KB = 217;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_GE_2_GP = 218;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_GE_3_KB = 219;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_IT_2_GP = 220;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_IT_3_KB = 221;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_JP_2_GP = 222;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_JP_3_KB = 223;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_KO_2_GP = 224;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_KO_3_KB = 225;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_PO_2_GP = 226;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_PO_3_KB = 227;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_SP_2_GP = 228;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_SP_3_KB = 229;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_TW_2_GP = 230;
	public const int CHGPARTS_OPE_STAGE_MINUS_OPTIONS_TW_3_KB = 231;
	/// <summary>
	/// STAGE_Y_EFFECT, with base 232, is the last 20-entry block before the RESULT_GET groups,
	/// which have no _2_GP or _3_KB endings at all.
	/// </summary>
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_CN_2_GP = 232;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_CN_3_KB = 233;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_EN_2_GP = 234;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_EN_3_KB = 235;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_FR_2_GP = 236;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_FR_3_KB = 237;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_GE_2_GP = 238;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_GE_3_KB = 239;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_IT_2_GP = 240;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_IT_3_KB = 241;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_JP_2_GP = 242;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_JP_3_KB = 243;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_KO_2_GP = 244;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_KO_3_KB = 245;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_PO_2_GP = 246;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_PO_3_KB = 247;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_SP_2_GP = 248;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_SP_3_KB = 249;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_TW_2_GP = 250;
	public const int CHGPARTS_OPE_STAGE_Y_EFFECT_TW_3_KB = 251;
	/// <summary>
	/// Each RESULT_GET group spans 11 values: the untagged name first, then the suffixes cn, en,
	/// fr, ge, it, jp, ko, po, sp and tw in that order at offsets 1 to 10. The six groups follow
	/// one another 11 apart: BGM1 at 252, BGM2 at 263 and BGM3 at 274, then EFFECT1 to EFFECT3 at
	/// 285, 296 and 307.
	/// </summary>
	public const int CHGPARTS_RESULT_GET_BGM1 = 252;
	public const int CHGPARTS_RESULT_GET_BGM1_CN = 253;
	public const int CHGPARTS_RESULT_GET_BGM1_EN = 254;
	public const int CHGPARTS_RESULT_GET_BGM1_FR = 255;
	public const int CHGPARTS_RESULT_GET_BGM1_GE = 256;
	public const int CHGPARTS_RESULT_GET_BGM1_IT = 257;
	public const int CHGPARTS_RESULT_GET_BGM1_JP = 258;
	public const int CHGPARTS_RESULT_GET_BGM1_KO = 259;
	public const int CHGPARTS_RESULT_GET_BGM1_PO = 260;
	public const int CHGPARTS_RESULT_GET_BGM1_SP = 261;
	public const int CHGPARTS_RESULT_GET_BGM1_TW = 262;
	/// <summary>
	/// BGM2 starts at 252 + 11 = 263. Its ko entry is 263 + 7 = 270, which matches
	/// result_get_bgm2_ko at index 270.
	/// </summary>
	public const int CHGPARTS_RESULT_GET_BGM2 = 263;
	public const int CHGPARTS_RESULT_GET_BGM2_CN = 264;
	public const int CHGPARTS_RESULT_GET_BGM2_EN = 265;
	public const int CHGPARTS_RESULT_GET_BGM2_FR = 266;
	public const int CHGPARTS_RESULT_GET_BGM2_GE = 267;
	public const int CHGPARTS_RESULT_GET_BGM2_IT = 268;
	public const int CHGPARTS_RESULT_GET_BGM2_JP = 269;
	public const int CHGPARTS_RESULT_GET_BGM2_KO = 270;
	public const int CHGPARTS_RESULT_GET_BGM2_PO = 271;
	public const int CHGPARTS_RESULT_GET_BGM2_SP = 272;
	public const int CHGPARTS_RESULT_GET_BGM2_TW = 273;
	/// <summary>
	/// BGM3 starts at 274 and ends with its tw entry at 274 + 10 = 284.
	/// </summary>
	public const int CHGPARTS_RESULT_GET_BGM3 = 274;
	public const int CHGPARTS_RESULT_GET_BGM3_CN = 275;
	public const int CHGPARTS_RESULT_GET_BGM3_EN = 276;
	public const int CHGPARTS_RESULT_GET_BGM3_FR = 277;
	public const int CHGPARTS_RESULT_GET_BGM3_GE = 278;
	public const int CHGPARTS_RESULT_GET_BGM3_IT = 279;
	public const int CHGPARTS_RESULT_GET_BGM3_JP = 280;
	public const int CHGPARTS_RESULT_GET_BGM3_KO = 281;
	public const int CHGPARTS_RESULT_GET_BGM3_PO = 282;
	public const int CHGPARTS_RESULT_GET_BGM3_SP = 283;
	public const int CHGPARTS_RESULT_GET_BGM3_TW = 284;
	/// <summary>
	/// EFFECT1 continues straight after the BGM groups, at 285. A group number n from 1 to 3 maps
	/// to its untagged entry as 285 + 11 × (n - 1).
	/// </summary>
	public const int CHGPARTS_RESULT_GET_EFFECT1 = 285;
	public const int CHGPARTS_RESULT_GET_EFFECT1_CN = 286;
	public const int CHGPARTS_RESULT_GET_EFFECT1_EN = 287;
	public const int CHGPARTS_RESULT_GET_EFFECT1_FR = 288;
	public const int CHGPARTS_RESULT_GET_EFFECT1_GE = 289;
	public const int CHGPARTS_RESULT_GET_EFFECT1_IT = 290;
	public const int CHGPARTS_RESULT_GET_EFFECT1_JP = 291;
	public const int CHGPARTS_RESULT_GET_EFFECT1_KO = 292;
	public const int CHGPARTS_RESULT_GET_EFFECT1_PO = 293;
	public const int CHGPARTS_RESULT_GET_EFFECT1_SP = 294;
	public const int CHGPARTS_RESULT_GET_EFFECT1_TW = 295;
	/// <summary>
	/// EFFECT2 begins at 296 = 285 + 11, and its jp entry is 296 + 6 = 302.
	/// </summary>
	public const int CHGPARTS_RESULT_GET_EFFECT2 = 296;
	public const int CHGPARTS_RESULT_GET_EFFECT2_CN = 297;
	public const int CHGPARTS_RESULT_GET_EFFECT2_EN = 298;
	public const int CHGPARTS_RESULT_GET_EFFECT2_FR = 299;
	public const int CHGPARTS_RESULT_GET_EFFECT2_GE = 300;
	public const int CHGPARTS_RESULT_GET_EFFECT2_IT = 301;
	public const int CHGPARTS_RESULT_GET_EFFECT2_JP = 302;
	public const int CHGPARTS_RESULT_GET_EFFECT2_KO = 303;
	public const int CHGPARTS_RESULT_GET_EFFECT2_PO = 304;
	public const int CHGPARTS_RESULT_GET_EFFECT2_SP = 305;
	public const int CHGPARTS_RESULT_GET_EFFECT2_TW = 306;
	/// <summary>
	/// EFFECT3 begins at 307 and closes the RESULT_GET run at 317.
	/// </summary>
	public const int CHGPARTS_RESULT_GET_EFFECT3 = 307;
	public const int CHGPARTS_RESULT_GET_EFFECT3_CN = 308;
	public const int CHGPARTS_RESULT_GET_EFFECT3_EN = 309;
	public const int CHGPARTS_RESULT_GET_EFFECT3_FR = 310;
	public const int CHGPARTS_RESULT_GET_EFFECT3_GE = 311;
	public const int CHGPARTS_RESULT_GET_EFFECT3_IT = 312;
	public const int CHGPARTS_RESULT_GET_EFFECT3_JP = 313;
	public const int CHGPARTS_RESULT_GET_EFFECT3_KO = 314;
	public const int CHGPARTS_RESULT_GET_EFFECT3_PO = 315;
	public const int CHGPARTS_RESULT_GET_EFFECT3_SP = 316;
	public const int CHGPARTS_RESULT_GET_EFFECT3_TW = 317;
	/// <summary>
	/// STAGE_X_DIFFICULTY is a lone _2_GP/_3_KB pair at 318 and 319, with no suffix between the
	/// name and the ending.
	/// </summary>
	public const int CHGPARTS_STAGE_X_DIFFICULTY_2_GP = 318;
	public const int CHGPARTS_STAGE_X_DIFFICULTY_3_KB = 319;
	/// <summary>
	/// TITLE_OPE_EXIT uses the 20-entry layout at base 320. Its strings in list_sa are spelled in
	/// mixed case, such as title_Ope_Exit_Cn_2GP, so they can't be rebuilt by lowercasing the
	/// constant name; code comparing against these strings has to use the list's spelling.
	/// </summary>
	public const int CHGPARTS_TITLE_OPE_EXIT_CN_2_GP = 320;
	public const int CHGPARTS_TITLE_OPE_EXIT_CN_3_KB = 321;
	public const int CHGPARTS_TITLE_OPE_EXIT_EN_2_GP = 322;
	public const int CHGPARTS_TITLE_OPE_EXIT_EN_3_KB = 323;
	public const int CHGPARTS_TITLE_OPE_EXIT_FR_2_GP = 324;
	public const int CHGPARTS_TITLE_OPE_EXIT_FR_3_KB = 325;
	public const int CHGPARTS_TITLE_OPE_EXIT_GE_2_GP = 326;
	public const int CHGPARTS_TITLE_OPE_EXIT_GE_3_KB = 327;
	public const int CHGPARTS_TITLE_OPE_EXIT_IT_2_GP = 328;
	public const int CHGPARTS_TITLE_OPE_EXIT_IT_3_KB = 329;
	public const int CHGPARTS_TITLE_OPE_EXIT_JP_2_GP = 330;
	public const int CHGPARTS_TITLE_OPE_EXIT_JP_3_KB = 331;
	public const int CHGPARTS_TITLE_OPE_EXIT_KO_2_GP = 332;
	public const int CHGPARTS_TITLE_OPE_EXIT_KO_3_KB = 333;
	public const int CHGPARTS_TITLE_OPE_EXIT_PO_2_GP = 334;
	public const int CHGPARTS_TITLE_OPE_EXIT_PO_3_KB = 335;
	public const int CHGPARTS_TITLE_OPE_EXIT_SP_2_GP = 336;
	public const int CHGPARTS_TITLE_OPE_EXIT_SP_3_KB = 337;
	public const int CHGPARTS_TITLE_OPE_EXIT_TW_2_GP = 338;
	public const int CHGPARTS_TITLE_OPE_EXIT_TW_3_KB = 339;
	/// <summary>
	/// TITLE_OPE_FULL_SCREEN, with base 340, maps to strings written as title_Ope_FullScreen_...,
	/// with no separator between Full and Screen, unlike the constant name.
	/// </summary>
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_CN_2_GP = 340;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_CN_3_KB = 341;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_EN_2_GP = 342;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_EN_3_KB = 343;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_FR_2_GP = 344;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_FR_3_KB = 345;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_GE_2_GP = 346;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_GE_3_KB = 347;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_IT_2_GP = 348;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_IT_3_KB = 349;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_JP_2_GP = 350;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_JP_3_KB = 351;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_KO_2_GP = 352;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_KO_3_KB = 353;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_PO_2_GP = 354;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_PO_3_KB = 355;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_SP_2_GP = 356;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_SP_3_KB = 357;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_TW_2_GP = 358;
	public const int CHGPARTS_TITLE_OPE_FULL_SCREEN_TW_3_KB = 359;
	/// <summary>
	/// The HOWTO constants repeat HOWTO in their names, while the strings they index are howto_en_1
	/// and so on with a single howto. The en entries are numbered 1 to 6 and sit at 359 + n.
	/// </summary>
	public const int HOWTO_HOWTO_EN_1 = 360;
	public const int HOWTO_HOWTO_EN_2 = 361;
	public const int HOWTO_HOWTO_EN_3 = 362;
	public const int HOWTO_HOWTO_EN_4 = 363;
	public const int HOWTO_HOWTO_EN_5 = 364;
	public const int HOWTO_HOWTO_EN_6 = 365;
	/// <summary>
	/// The jp entries follow at 365 + n, so number 6 is the final entry at 371, and the list holds
	/// 372 strings in total.
	/// </summary>
	public const int HOWTO_HOWTO_JP_1 = 366;
	public const int HOWTO_HOWTO_JP_2 = 367;
	public const int HOWTO_HOWTO_JP_3 = 368;
	public const int HOWTO_HOWTO_JP_4 = 369;
	public const int HOWTO_HOWTO_JP_5 = 370;
	public const int HOWTO_HOWTO_JP_6 = 371;
	/// <summary>
	/// Returns the string stored at position no, with no range check of its own. Valid arguments
	/// are 0 to 371, normally one of the constants above; for example getn(CHGPARTS_FONT_60PX_PLUS)
	/// reads index 124 and returns font_60px_plus. A negative or too-large value makes the
	/// collection's indexer throw, so callers that compute an index by offset must stay within the
	/// group they started from.
	/// </summary>
	public static string getn(int no) {
		// The first call here, or any other read of list_sa, runs the static field initializer.
		// Reading one of the constants alone does not, since their values are fixed at compile
		// time.
		return list_sa[no];
	}
	/// <summary>
	/// Entry order is the contract with the constants: position i must hold the name for the
	/// constant whose value is i. Adding a string anywhere but the end shifts every later index and
	/// means renumbering every constant after it, and removing one has the same effect in reverse.
	/// The array is created here and passed straight to Array.AsReadOnly, so no other reference to
	/// it is kept. Callers can read entries through this collection but can't replace them,
	/// although the field itself is public.
	/// </summary>
	public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> list_sa = System.Array.AsReadOnly(new string[]{
		"btn_arrow_left_2GP",
		"btn_arrow_left_3KB",
		"btn_arrow_right_2GP",
		"btn_arrow_right_3KB",
		"btn_ope_play_a_cn_2GP",
		"btn_ope_play_a_cn_3KB",
		"btn_ope_play_a_en_2GP",
		"btn_ope_play_a_en_3KB",
		"btn_ope_play_a_fr_2GP",
		"btn_ope_play_a_fr_3KB",
		"btn_ope_play_a_ge_2GP",
		"btn_ope_play_a_ge_3KB",
		"btn_ope_play_a_it_2GP",
		"btn_ope_play_a_it_3KB",
		"btn_ope_play_a_jp_2GP",
		"btn_ope_play_a_jp_3KB",
		"btn_ope_play_a_ko_2GP",
		"btn_ope_play_a_ko_3KB",
		"btn_ope_play_a_po_2GP",
		"btn_ope_play_a_po_3KB",
		"btn_ope_play_a_sp_2GP",
		"btn_ope_play_a_sp_3KB",
		"btn_ope_play_a_tw_2GP",
		"btn_ope_play_a_tw_3KB",
		"btn_ope_play_b_cn_2GP",
		"btn_ope_play_b_cn_3KB",
		"btn_ope_play_b_en_2GP",
		"btn_ope_play_b_en_3KB",
		"btn_ope_play_b_fr_2GP",
		"btn_ope_play_b_fr_3KB",
		"btn_ope_play_b_ge_2GP",
		"btn_ope_play_b_ge_3KB",
		"btn_ope_play_b_it_2GP",
		"btn_ope_play_b_it_3KB",
		"btn_ope_play_b_jp_2GP",
		"btn_ope_play_b_jp_3KB",
		"btn_ope_play_b_ko_2GP",
		"btn_ope_play_b_ko_3KB",
		"btn_ope_play_b_po_2GP",
		"btn_ope_play_b_po_3KB",
		"btn_ope_play_b_sp_2GP",
		"btn_ope_play_b_sp_3KB",
		"btn_ope_play_b_tw_2GP",
		"btn_ope_play_b_tw_3KB",
		"btn_ope_play_minus_cn_2GP",
		"btn_ope_play_minus_cn_3KB",
		"btn_ope_play_minus_en_2GP",
		"btn_ope_play_minus_en_3KB",
		"btn_ope_play_minus_fr_2GP",
		"btn_ope_play_minus_fr_3KB",
		"btn_ope_play_minus_ge_2GP",
		"btn_ope_play_minus_ge_3KB",
		"btn_ope_play_minus_it_2GP",
		"btn_ope_play_minus_it_3KB",
		"btn_ope_play_minus_jp_2GP",
		"btn_ope_play_minus_jp_3KB",
		"btn_ope_play_minus_ko_2GP",
		"btn_ope_play_minus_ko_3KB",
		"btn_ope_play_minus_po_2GP",
		"btn_ope_play_minus_po_3KB",
		"btn_ope_play_minus_sp_2GP",
		"btn_ope_play_minus_sp_3KB",
		"btn_ope_play_minus_tw_2GP",
		"btn_ope_play_minus_tw_3KB",
		"btn_ope_play_y_cn_2GP",
		"btn_ope_play_y_cn_3KB",
		"btn_ope_play_y_en_2GP",
		"btn_ope_play_y_en_3KB",
		"btn_ope_play_y_fr_2GP",
		"btn_ope_play_y_fr_3KB",
		"btn_ope_play_y_ge_2GP",
		"btn_ope_play_y_ge_3KB",
		"btn_ope_play_y_it_2GP",
		"btn_ope_play_y_it_3KB",
		"btn_ope_play_y_jp_2GP",
		"btn_ope_play_y_jp_3KB",
		"btn_ope_play_y_ko_2GP",
		"btn_ope_play_y_ko_3KB",
		"btn_ope_play_y_po_2GP",
		"btn_ope_play_y_po_3KB",
		"btn_ope_play_y_sp_2GP",
		"btn_ope_play_y_sp_3KB",
		"btn_ope_play_y_tw_2GP",
		"btn_ope_play_y_tw_3KB",
		"btn_result_2GP",
		"btn_result_3KB",
		"btn_result_cn_2GP",
		"btn_result_cn_3KB",
		"btn_result_fr_2GP",
		"btn_result_fr_3KB",
		"btn_result_ge_2GP",
		"btn_result_ge_3KB",
		"btn_result_it_2GP",
		"btn_result_it_3KB",
		"btn_result_ko_2GP",
		"btn_result_ko_3KB",
		"btn_result_po_2GP",
		"btn_result_po_3KB",
		"btn_result_sp_2GP",
		"btn_result_sp_3KB",
		"btn_result_tw_2GP",
		"btn_result_tw_3KB",
		"font_120px_0",
		"font_120px_1",
		"font_120px_2",
		"font_120px_3",
		"font_120px_4",
		"font_120px_5",
		"font_120px_6",
		"font_120px_7",
		"font_120px_8",
		"font_120px_9",
		"font_60px_0",
		"font_60px_1",
		"font_60px_2",
		"font_60px_3",
		"font_60px_4",
		"font_60px_5",
		"font_60px_6",
		"font_60px_7",
		"font_60px_8",
		"font_60px_9",
		"font_60px_coron",
		"font_60px_period",
		"font_60px_plus",
		"font_p_main_1",
		"font_p_main_2",
		"font_p_main_3",
		"font_p_main_4",
		"font_p_main_5",
		"font_p_main_6",
		"font_p_main_7",
		"font_p_main_8",
		"font_p_main_9",
		"font_p_sub_1",
		"font_p_sub_2",
		"font_p_sub_3",
		"font_p_sub_4",
		"font_p_sub_5",
		"font_p_sub_6",
		"font_p_sub_7",
		"font_p_sub_8",
		"font_p_sub_9",
		"font_p_wheel_1",
		"font_p_wheel_2",
		"font_p_wheel_3",
		"font_p_wheel_4",
		"font_p_wheel_5",
		"font_p_wheel_6",
		"font_p_wheel_7",
		"font_p_wheel_8",
		"font_p_wheel_9",
		"ope_a_ok_cn_2GP",
		"ope_a_ok_cn_3KB",
		"ope_a_ok_en_2GP",
		"ope_a_ok_en_3KB",
		"ope_a_ok_fr_2GP",
		"ope_a_ok_fr_3KB",
		"ope_a_ok_ge_2GP",
		"ope_a_ok_ge_3KB",
		"ope_a_ok_it_2GP",
		"ope_a_ok_it_3KB",
		"ope_a_ok_jp_2GP",
		"ope_a_ok_jp_3KB",
		"ope_a_ok_ko_2GP",
		"ope_a_ok_ko_3KB",
		"ope_a_ok_po_2GP",
		"ope_a_ok_po_3KB",
		"ope_a_ok_sp_2GP",
		"ope_a_ok_sp_3KB",
		"ope_a_ok_tw_2GP",
		"ope_a_ok_tw_3KB",
		"ope_b_back_cn_2GP",
		"ope_b_back_cn_3KB",
		"ope_b_back_en_2GP",
		"ope_b_back_en_3KB",
		"ope_b_back_fr_2GP",
		"ope_b_back_fr_3KB",
		"ope_b_back_ge_2GP",
		"ope_b_back_ge_3KB",
		"ope_b_back_it_2GP",
		"ope_b_back_it_3KB",
		"ope_b_back_jp_2GP",
		"ope_b_back_jp_3KB",
		"ope_b_back_ko_2GP",
		"ope_b_back_ko_3KB",
		"ope_b_back_po_2GP",
		"ope_b_back_po_3KB",
		"ope_b_back_sp_2GP",
		"ope_b_back_sp_3KB",
		"ope_b_back_tw_2GP",
		"ope_b_back_tw_3KB",
		"ope_stage_b_continue_cn_2GP",
		"ope_stage_b_continue_cn_3KB",
		"ope_stage_b_continue_en_2GP",
		"ope_stage_b_continue_en_3KB",
		"ope_stage_b_continue_fr_2GP",
		"ope_stage_b_continue_fr_3KB",
		"ope_stage_b_continue_ge_2GP",
		"ope_stage_b_continue_ge_3KB",
		"ope_stage_b_continue_it_2GP",
		"ope_stage_b_continue_it_3KB",
		"ope_stage_b_continue_jp_2GP",
		"ope_stage_b_continue_jp_3KB",
		"ope_stage_b_continue_ko_2GP",
		"ope_stage_b_continue_ko_3KB",
		"ope_stage_b_continue_po_2GP",
		"ope_stage_b_continue_po_3KB",
		"ope_stage_b_continue_sp_2GP",
		"ope_stage_b_continue_sp_3KB",
		"ope_stage_b_continue_tw_2GP",
		"ope_stage_b_continue_tw_3KB",
		"ope_stage_minus_options_cn_2GP",
		"ope_stage_minus_options_cn_3KB",
		"ope_stage_minus_options_en_2GP",
		"ope_stage_minus_options_en_3KB",
		"ope_stage_minus_options_fr_2GP",
		"ope_stage_minus_options_fr_3KB",
		"ope_stage_minus_options_ge_2GP",
		"ope_stage_minus_options_ge_3KB",
		"ope_stage_minus_options_it_2GP",
		"ope_stage_minus_options_it_3KB",
		"ope_stage_minus_options_jp_2GP",
		"ope_stage_minus_options_jp_3KB",
		"ope_stage_minus_options_ko_2GP",
		"ope_stage_minus_options_ko_3KB",
		"ope_stage_minus_options_po_2GP",
		"ope_stage_minus_options_po_3KB",
		"ope_stage_minus_options_sp_2GP",
		"ope_stage_minus_options_sp_3KB",
		"ope_stage_minus_options_tw_2GP",
		"ope_stage_minus_options_tw_3KB",
		"ope_stage_y_effect_cn_2GP",
		"ope_stage_y_effect_cn_3KB",
		"ope_stage_y_effect_en_2GP",
		"ope_stage_y_effect_en_3KB",
		"ope_stage_y_effect_fr_2GP",
		"ope_stage_y_effect_fr_3KB",
		"ope_stage_y_effect_ge_2GP",
		"ope_stage_y_effect_ge_3KB",
		"ope_stage_y_effect_it_2GP",
		"ope_stage_y_effect_it_3KB",
		"ope_stage_y_effect_jp_2GP",
		"ope_stage_y_effect_jp_3KB",
		"ope_stage_y_effect_ko_2GP",
		"ope_stage_y_effect_ko_3KB",
		"ope_stage_y_effect_po_2GP",
		"ope_stage_y_effect_po_3KB",
		"ope_stage_y_effect_sp_2GP",
		"ope_stage_y_effect_sp_3KB",
		"ope_stage_y_effect_tw_2GP",
		"ope_stage_y_effect_tw_3KB",
		"result_get_bgm1",
		"result_get_bgm1_cn",
		"result_get_bgm1_en",
		"result_get_bgm1_fr",
		"result_get_bgm1_ge",
		"result_get_bgm1_it",
		"result_get_bgm1_jp",
		"result_get_bgm1_ko",
		"result_get_bgm1_po",
		"result_get_bgm1_sp",
		"result_get_bgm1_tw",
		"result_get_bgm2",
		"result_get_bgm2_cn",
		"result_get_bgm2_en",
		"result_get_bgm2_fr",
		"result_get_bgm2_ge",
		"result_get_bgm2_it",
		"result_get_bgm2_jp",
		"result_get_bgm2_ko",
		"result_get_bgm2_po",
		"result_get_bgm2_sp",
		"result_get_bgm2_tw",
		"result_get_bgm3",
		"result_get_bgm3_cn",
		"result_get_bgm3_en",
		"result_get_bgm3_fr",
		"result_get_bgm3_ge",
		"result_get_bgm3_it",
		"result_get_bgm3_jp",
		"result_get_bgm3_ko",
		"result_get_bgm3_po",
		"result_get_bgm3_sp",
		"result_get_bgm3_tw",
		"result_get_effect1",
		"result_get_effect1_cn",
		"result_get_effect1_en",
		"result_get_effect1_fr",
		"result_get_effect1_ge",
		"result_get_effect1_it",
		"result_get_effect1_jp",
		"result_get_effect1_ko",
		"result_get_effect1_po",
		"result_get_effect1_sp",
		"result_get_effect1_tw",
		"result_get_effect2",
		"result_get_effect2_cn",
		"result_get_effect2_en",
		"result_get_effect2_fr",
		"result_get_effect2_ge",
		"result_get_effect2_it",
		"result_get_effect2_jp",
		"result_get_effect2_ko",
		"result_get_effect2_po",
		"result_get_effect2_sp",
		"result_get_effect2_tw",
		"result_get_effect3",
		"result_get_effect3_cn",
		"result_get_effect3_en",
		"result_get_effect3_fr",
		"result_get_effect3_ge",
		"result_get_effect3_it",
		"result_get_effect3_jp",
		"result_get_effect3_ko",
		"result_get_effect3_po",
		"result_get_effect3_sp",
		"result_get_effect3_tw",
		"stage_x_difficulty_2GP",
		"stage_x_difficulty_3KB",
		"title_Ope_Exit_Cn_2GP",
		"title_Ope_Exit_Cn_3KB",
		"title_Ope_Exit_En_2GP",
		"title_Ope_Exit_En_3KB",
		"title_Ope_Exit_Fr_2GP",
		"title_Ope_Exit_Fr_3KB",
		"title_Ope_Exit_Ge_2GP",
		"title_Ope_Exit_Ge_3KB",
		"title_Ope_Exit_It_2GP",
		"title_Ope_Exit_It_3KB",
		"title_Ope_Exit_Jp_2GP",
		"title_Ope_Exit_Jp_3KB",
		"title_Ope_Exit_Ko_2GP",
		"title_Ope_Exit_Ko_3KB",
		"title_Ope_Exit_Po_2GP",
		"title_Ope_Exit_Po_3KB",
		"title_Ope_Exit_Sp_2GP",
		"title_Ope_Exit_Sp_3KB",
		"title_Ope_Exit_Tw_2GP",
		"title_Ope_Exit_Tw_3KB",
		"title_Ope_FullScreen_Cn_2GP",
		"title_Ope_FullScreen_Cn_3KB",
		"title_Ope_FullScreen_En_2GP",
		"title_Ope_FullScreen_En_3KB",
		"title_Ope_FullScreen_Fr_2GP",
		"title_Ope_FullScreen_Fr_3KB",
		"title_Ope_FullScreen_Ge_2GP",
		"title_Ope_FullScreen_Ge_3KB",
		"title_Ope_FullScreen_It_2GP",
		"title_Ope_FullScreen_It_3KB",
		"title_Ope_FullScreen_Jp_2GP",
		"title_Ope_FullScreen_Jp_3KB",
		"title_Ope_FullScreen_Ko_2GP",
		"title_Ope_FullScreen_Ko_3KB",
		"title_Ope_FullScreen_Po_2GP",
		"title_Ope_FullScreen_Po_3KB",
		"title_Ope_FullScreen_Sp_2GP",
		"title_Ope_FullScreen_Sp_3KB",
		"title_Ope_FullScreen_Tw_2GP",
		"title_Ope_FullScreen_Tw_3KB",
		"howto_en_1",
		"howto_en_2",
		"howto_en_3",
		"howto_en_4",
		"howto_en_5",
		"howto_en_6",
		"howto_jp_1",
		"howto_jp_2",
		"howto_jp_3",
		"howto_jp_4",
		"howto_jp_5",
		"howto_jp_6",
	});
}
