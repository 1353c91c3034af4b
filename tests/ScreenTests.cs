// Tests of the play screen's memos, touch mode and controller page, the options, how-to and title screens, the language and the button prompts.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public partial class GameTests
{
	static readonly string[] ToHowto = { "P", "wait 60", "E", "wait 60", "Z", "wait 60" };

	//=========================================
	// Play screen
	//=========================================
	[Fact]
	public void AMemoTogglesIsClearedAroundItsEnteredDigitAndIsRefusedOnAGivenCell()
	{
		Boot();
		Type(ToStageOne);
		ManagerGame game = Find<ManagerGame>();
		bool Memo5(int x, int y) => (Field<int[]>(game, "gm_qyyk")[x + y * 9] & (1 << 4)) != 0;
		// Stage 1: 5 is the answer at (4,8); a memo of 5 goes to (4,1) in its column, (5,7) in its
		// block, (6,8) in its row, and (7,7) in none of them.
		Type("Alpha5", "wait 5", "DownArrow", "wait 5");
		for (int i = 0; i < 4; i++) { Type("RightArrow", "wait 5"); }
		Type("V", "wait 5");
		for (int i = 0; i < 6; i++) { Type("DownArrow", "wait 5"); }
		Type("RightArrow", "wait 5", "V", "wait 5", "DownArrow", "wait 5", "RightArrow", "wait 5", "V", "wait 5",
			"UpArrow", "wait 5", "RightArrow", "wait 5", "V", "wait 5", "DownArrow", "wait 5");
		for (int i = 0; i < 3; i++) { Type("LeftArrow", "wait 5"); }
		Assert.True(Memo5(4, 1) && Memo5(5, 7) && Memo5(6, 8) && Memo5(7, 7));
		Type("V", "wait 5");
		Assert.True(Memo5(4, 8));
		Type("V", "wait 5");
		Assert.False(Memo5(4, 8));
		Type("Alpha5", "wait 10");
		Assert.Equal(5, Field<int[]>(game, "gm_qset")[4 + 8 * 9]);
		Assert.False(Memo5(4, 1) || Memo5(5, 7) || Memo5(6, 8));
		Assert.True(Memo5(7, 7));
		// (6,7) is given an 8, and its row, column and block hold no 5.
		Type("UpArrow", "wait 5", "RightArrow", "wait 5", "RightArrow", "wait 5");
		List<AudioClip> se = Field<AudioSource>(libSingle<libSound>.Instance, "se_src").oneShots;
		se.Clear();
		Type("V", "wait 5");
		Assert.False(Memo5(6, 7));
		Assert.Equal("p_num_input_error", Assert.Single(se).name);
		NoFault();
	}

	[Fact]
	public void AClickStartsTouchModeAndAKeyEndsIt()
	{
		Boot();
		Type(ToStageOne);
		ManagerGame game = Find<ManagerGame>();
		GameObject touchSet = Field<GameObject>(game, "obj_touch_numbtn");
		Assert.False(touchSet.activeSelf);
		// 640,360 is on no button and no cell: any click starts touch mode.
		Type("click 640 360", "wait 5");
		Assert.True(Field<bool>(game, "touch_now_mode"));
		Assert.True(touchSet.activeSelf);
		Type("RightArrow", "wait 5");
		Assert.False(Field<bool>(game, "touch_now_mode"));
		Assert.False(touchSet.activeSelf);
		NoFault();
	}

	[Fact]
	public void PauseThirdItemOpensTheControllerPageAndBackReturnsToThePause()
	{
		Boot();
		Type(ToStageOne);
		Type("P", "wait 120", "DownArrow", "wait 5", "DownArrow", "wait 5", "Z", "wait 60");
		ManagerGame game = Find<ManagerGame>();
		GameObject pause = Field<GameObject>(game, "scene_obj_pause");
		GameObject controller = Field<GameObject>(game, "scene_obj_controller");
		Assert.Equal("p_cont", Field<object>(game, "now_state").ToString());
		Assert.True(controller.activeSelf);
		Assert.False(pause.activeSelf);
		Type("X", "wait 60");
		Assert.Equal("pause", Field<object>(game, "now_state").ToString());
		Assert.False(controller.activeSelf);
		Assert.True(pause.activeSelf);
		NoFault();
	}

	//=========================================
	// Options, how-to, title, language
	//=========================================
	[Fact]
	public void OptionsSecondPageGoesToTheTitleWithoutItsIntroAndToHowto()
	{
		Boot();
		Type(ToMenu);
		// E turns to page 2, whose second item is "back to title".
		Type("P", "wait 60", "E", "wait 60", "DownArrow", "wait 5", "Z", "wait 120");
		ManagerTitle title = Find<ManagerTitle>();
		Assert.NotNull(title);
		Assert.False(Field<bool>(title, "first_flg"));
		Assert.False(libAnim.chkTag(Field<GameObject>(title, "obj_title_group"), "first"));
		Type("Z", "wait 120");
		Type(ToHowto);
		Assert.Equal(ManagerMenu.MENU_SET.howto, Field<ManagerMenu.MENU_SET>(Find<ManagerMenu>(), "now_menu"));
		Assert.NotNull(Find<MenuHowto>());
		NoFault();
	}

	[Fact]
	public void SteamLanguagePicksTheTitleAndHowtoPagesAndAbsentSteamRunsInEnglish()
	{
		string lang = Environment.GetEnvironmentVariable("STEAM_LANGUAGE");
		string absent = Environment.GetEnvironmentVariable("STEAM_ABSENT");
		string Page() => Field<GameObject>(Find<MenuHowto>(), "obj_howto_page").GetComponent<Image>().sprite.name;
		// A start in language l: the title keeps only l's object, and the how-to page opens on firstPage.
		void StartsIn(libLang.LANG l, int firstPage)
		{
			Boot();
			Type("wait 200");
			Assert.Equal(l, libLang.getLang());
			GameObject[] objs = Field<GameObject[]>(Find<ManagerTitle>(), "objlang_title");
			Assert.Equal(new[] { (int)l }, Enumerable.Range(0, objs.Length).Where(i => objs[i] != null));
			Assert.True(objs[(int)l].activeSelf);
			Type("Z", "wait 120");
			Type(ToHowto);
			Assert.Equal(ListSA.getn(firstPage), Page());
		}
		void TurnTo(string key, int page)
		{
			Type(key, "wait 60");
			Assert.Equal(ListSA.getn(page), Page());
		}
		try
		{
			Environment.SetEnvironmentVariable("STEAM_ABSENT", null);
			Environment.SetEnvironmentVariable("STEAM_LANGUAGE", "japanese");
			StartsIn(libLang.LANG.Japanese, ListSA.HOWTO_HOWTO_JP_1);
			TurnTo("Q", ListSA.HOWTO_HOWTO_JP_6);
			TurnTo("E", ListSA.HOWTO_HOWTO_JP_1);
			TurnTo("E", ListSA.HOWTO_HOWTO_JP_2);
			NoFault();

			// Without Steam its language is not asked, and a start keeps libLang's start value, English.
			Environment.SetEnvironmentVariable("STEAM_ABSENT", "1");
			StartsIn(libLang.LANG.English, ListSA.HOWTO_HOWTO_EN_1);
			TurnTo("E", ListSA.HOWTO_HOWTO_EN_2);
			NoFault();
		}
		finally
		{
			Environment.SetEnvironmentVariable("STEAM_LANGUAGE", lang);
			Environment.SetEnvironmentVariable("STEAM_ABSENT", absent);
		}
	}

	//=========================================
	// Button prompts
	//=========================================
	[Fact]
	public void APadPromptTurnsToItsKeyboardSpriteAfterTheFirstKeyPress()
	{
		Boot();
		Type("wait 200");
		GameObject exit = Field<GameObject>(Find<ManagerTitle>(), "obj_ope_exit");
		libSprite atlas = libSingle<canvasField>.Instance.getMasterAtlas();
		// As the title scene would hold it: the exit prompt showing its pad sprite from the master atlas.
		Image image = exit.GetComponent<Image>();
		image.sprite = atlas.Atlas_GetSprite(ListSA.CHGPARTS_TITLE_OPE_EXIT_EN_2_GP);
		exit.AddComponent<obj_btn_support>();
		Type("wait 5");
		Assert.Same(atlas.Atlas_GetSprite(ListSA.CHGPARTS_TITLE_OPE_EXIT_EN_2_GP), image.sprite);
		// X (back) is a key the title leaves alone, so the screen stays.
		Type("X", "wait 5");
		Assert.Same(atlas.Atlas_GetSprite(ListSA.CHGPARTS_TITLE_OPE_EXIT_EN_3_KB), image.sprite);
		NoFault();
	}
}
