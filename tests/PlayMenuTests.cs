// Tests of the title's full-screen key, the stage menu's pages and cursor, and the play screen's cursor, timer and pause menu.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public partial class GameTests
{
	/// <summary>
	/// Returns the name of the sprite on the object's UI Image, or null when the Image has no
	/// sprite, so it can be compared with ListSA.getn names.
	/// </summary>
	static string SpriteOf(GameObject obj)
	{
		return obj.GetComponent<UnityEngine.UI.Image>().sprite?.name;
	}

	//=========================================
	// Title
	//=========================================
	[Fact]
	public void TitleUTogglesFullScreenAndIgnoresARepeatForHalfASecond()
	{
		Boot();
		Type("wait 200");
		// Starting windowed at 960x540 shows that U both turns on full screen and switches to
		// 1280x720 instead of keeping the old size.
		Screen.SetResolution(960, 540, false);
		Type("U");
		Assert.True(Screen.fullScreen);
		Assert.Equal(1280, Screen.width);
		Assert.Equal(720, Screen.height);
		Type("wait 10", "U");
		Assert.True(Screen.fullScreen);
		Type("wait 30", "U");
		Assert.False(Screen.fullScreen);
		Assert.NotNull(Find<ManagerTitle>());
		NoFault();
	}

	//=========================================
	// Stage menu
	//=========================================
	[Fact]
	public void StageMenuPagesAndModesAndSlotsWrap()
	{
		Boot();
		Type(ToMenu);
		MenuStage stage = Find<MenuStage>();
		// The mode Animator's integer parameters are read from its private "ints" dictionary, and
		// its i_mode follows page / 10.
		Dictionary<string, int> mode = Field<Dictionary<string, int>>(Field<GameObject>(stage, "obj_stage_mode").GetComponent<Animator>(), "ints");
		// Q on page 0 wraps back to the last page, 29, which is in mode 2.
		Type("Q", "wait 60");
		Assert.Equal(29, Field<int>(stage, "now_page"));
		Assert.Equal(2, mode["i_mode"]);
		// The sprite for digit d is ListSA entry 102 + d, so the first button's font_1, font_2 and
		// font_3 must show 1, 9 and 2.
		Transform first = libSprite.searchObj("stage_font", Field<GameObject[]>(stage, "obj_stage_btn")[0].transform, true).transform;
		Assert.Equal(new[] { 1, 9, 2 }.Select(d => ListSA.getn(102 + d)),
			new[] { "font_1", "font_2", "font_3" }.Select(f => SpriteOf(libSprite.searchObj(f, first, true))));
		// E on page 29 wraps forward to page 0.
		Type("E", "wait 60");
		Assert.Equal(0, Field<int>(stage, "now_page"));
		Assert.Equal(0, mode["i_mode"]);
		// Each C jumps ten pages to the start of the next mode, going 0 → 10 → 20 and then
		// wrapping back to 0.
		foreach (int page in new[] { 10, 20, 0 })
		{
			Type("C", "wait 60");
			Assert.Equal(page, Field<int>(stage, "now_page"));
			Assert.Equal(page / 10, mode["i_mode"]);
		}
		// The slots run from 0 to 9 and wrap at both ends.
		Type("LeftArrow", "wait 5");
		Assert.Equal(9, Field<int>(stage, "now_sele"));
		Type("RightArrow", "wait 5");
		Assert.Equal(0, Field<int>(stage, "now_sele"));
		Assert.NotNull(Find<ManagerMenu>());
		NoFault();
	}

	//=========================================
	// Play
	//=========================================
	[Fact]
	public void PlayCursorWrapsLeftAndUpToTheFarCell()
	{
		Boot();
		Type(ToStageOne);
		ManagerGame game = Find<ManagerGame>();
		Transform cursor = Field<GameObject>(game, "obj_sele_cursor").transform;
		// Left from column 0 wraps to column 8 at x 284. Up from row 0 wraps to row 8, and y goes
		// from 300 to -268, which is 568 over 8 rows, or 71 per row.
		Type("LeftArrow", "wait 10");
		Assert.Equal(8, Field<int>(game, "sele_px"));
		Assert.Equal(0, Field<int>(game, "sele_py"));
		Assert.Equal(284f, cursor.localPosition.x, 3);
		Assert.Equal(300f, cursor.localPosition.y, 3);
		Type("UpArrow", "wait 10");
		Assert.Equal(8, Field<int>(game, "sele_py"));
		Assert.Equal(284f, cursor.localPosition.x, 3);
		Assert.Equal(-268f, cursor.localPosition.y, 3);
		NoFault();
	}

	[Fact]
	public void TimerCountsPlayTimeOnScreenOrIsHiddenWhenItsOptionIsOff()
	{
		Boot();
		Type(ToStageOne);
		ManagerGame game = Find<ManagerGame>();
		float before = Field<float>(game, "gm_timef");
		Type("wait 600");
		float after = Field<float>(game, "gm_timef");
		// 600 waits add ten seconds of play time, with a tolerance of 0.01.
		Assert.InRange(after - before, 9.99f, 10.01f);
		GameObject[] font = Field<GameObject[]>(game, "obj_time_font");
		// DeltaToInt(after) / 60 gives whole seconds, and digit sprites start at ListSA entry 112.
		// For 12 seconds, font[1] shows entry 114 (the ones digit) and font[2] shows entry 113
		// (the tens digit).
		int secs = libGame.DeltaToInt(after) / 60;
		Assert.Equal(ListSA.getn(112 + secs % 10), SpriteOf(font[1]));
		Assert.Equal(ListSA.getn(112 + secs / 10 % 10), SpriteOf(font[2]));
		Assert.True(font[0].transform.parent.gameObject.activeInHierarchy);
		NoFault();

		Boot();
		Type(ToMenu);
		// These option keys are expected to turn the timer option off, and the Z that follows
		// starts play.
		Type("P", "wait 60", "UpArrow", "wait 5", "Z", "wait 5", "X", "wait 60");
		Type("Z", "wait 120");
		game = Find<ManagerGame>();
		Assert.False(Field<GameObject[]>(game, "obj_time_font")[0].transform.parent.gameObject.activeInHierarchy);
		Transform notimer = Field<GameObject>(game, "scene_obj_play").GetComponentsInChildren<Transform>(true).Single(t => t.name == "notimer_group");
		// Exactly one notimer child is allowed, and its name is notimer_rand plus one, so a rand
		// of 2 shows notimer3.
		Transform shown = Assert.Single(notimer.gameObject.GetComponentsInChildren<Transform>(true), t => t.name.StartsWith("notimer") && t != notimer);
		Assert.Equal("notimer" + (Field<int>(game, "notimer_rand") + 1), shown.name);
		Assert.True(shown.gameObject.activeInHierarchy);
		NoFault();
	}

	[Fact]
	public void PauseResumeKeepsTheBoardAndRetryStartsAFreshOneWithoutAContinue()
	{
		Boot();
		Type(ToStageOne);
		Type("RightArrow", "wait 5", "Alpha6", "wait 5", "Alpha6", "wait 10");
		ManagerGame game = Find<ManagerGame>();
		// X in the pause resumes the same ManagerGame: play goes back to gameloop, the 6 in cell 1
		// stays and the continue flag stays set.
		Type("P", "wait 120", "X", "wait 120");
		Assert.Equal("gameloop", Field<object>(game, "now_state").ToString());
		Assert.True(Field<GameObject>(game, "scene_obj_play").activeSelf);
		Assert.Equal(6, Field<int[]>(game, "gm_qset")[1]);
		Assert.True(gmDat.contFlg());
		// Z in the pause is retry: a new ManagerGame reloads puzzle 0's hints and clears the
		// continue flag.
		Type("P", "wait 120", "Z", "wait 120");
		ManagerGame retry = Find<ManagerGame>();
		Assert.NotSame(game, retry);
		Assert.Equal(Puzzle(0).hint, Field<int[]>(retry, "gm_qset"));
		Assert.Equal(0, gmDat.now_qno);
		Assert.False(gmDat.contFlg());
		NoFault();
	}
}
