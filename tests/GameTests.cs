// Tests of the game's jobs, run as the start runs them: GameStart boots the game and types input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using InControl;
using Steamworks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public partial class GameTests
{
	/// <summary>
	/// Input lines that take a fresh boot to the menu: after the first wait the title is up, and Z
	/// with the second wait reaches the menu, as the first test checks step by step.
	/// </summary>
	static readonly string[] ToMenu = { "wait 200", "Z", "wait 120" };
	/// <summary>
	/// This initializer must stay below ToMenu, because static field initializers run in textual
	/// order; declared above it, ToMenu would still be null and Concat would throw. The extra Z and
	/// wait start stage 0 from the menu's first choice.
	/// </summary>
	static readonly string[] ToStageOne = ToMenu.Concat(new[] { "Z", "wait 120" }).ToArray();

	/// <summary>
	/// A fresh engine and game on the save folder dir (a new one when null), as a new start.
	/// </summary>
	static string Boot(string dir = null)
	{
		// A null dir gets a new folder, so the test starts on an empty save; passing back the
		// folder of an earlier boot makes the next boot act like a restart on the same save.
		dir = dir ?? NewDir();
		// Host, SteamStandIn and gmDat are static and shared by every test, which is why the
		// assembly attribute turns off parallel runs; each boot resets them before pointing Host
		// at dir.
		Host.Reset();
		SteamStandIn.Reset();
		Host.DataPath = dir;
		// gmDat's static fields and the language keep their values from the previous test in the
		// same process, so they are set here to give every boot the same starting state.
		gmDat.first_act = false;
		gmDat.now_qno = 0;
		libLang.setLang(libLang.LANG.English);
		// The caller gets dir back so it can boot again on the same save.
		GameStart.Boot();
		return dir;
	}

	static string NewDir()
	{
		// The "N" format gives 32 hex digits with no hyphens, so every call names a different
		// folder.
		return Path.Combine(Path.GetTempPath(), "game_test_" + Guid.NewGuid().ToString("N"));
	}

	static void Type(params string[] lines)
	{
		// Lines go to GameStart.Input in order; the tests use key names, "wait n", "pad <control>"
		// and "wheel n".
		foreach (string line in lines) { GameStart.Input(line); }
	}

	static T Field<T>(object obj, string name)
	{
		// Finds public or private instance fields declared on the object's type; an unknown name
		// makes GetField return null and GetValue throw, and a wrong T makes the cast throw.
		return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
	}

	static T Find<T>() where T : MonoBehaviour
	{
		// Returns null when no live object of T exists, which the tests use to see that a scene
		// manager is gone.
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	static gmQuesXml Puzzle(int qno)
	{
		// A separate read of puzzle qno gives expected values that do not depend on the game's own
		// copy.
		var q = new gmQuesXml();
		q.getQues(qno);
		return q;
	}

	static void NoFault()
	{
		// Fails the test if Host recorded any exception while the game ran.
		Assert.Empty(Host.Exceptions);
	}

	//=========================================
	// The start and the scenes
	//=========================================
	[Fact]
	public void StartGoesFromLogoThroughTitleAndMenuToStageOne()
	{
		Boot();
		Type("wait 200");
		Assert.NotNull(Find<ManagerTitle>());
		Type("Z", "wait 120");
		Assert.NotNull(Find<ManagerMenu>());
		// The title manager must be gone once the menu is up, not just hidden behind it.
		Assert.Null(Find<ManagerTitle>());
		Type("Z", "wait 120");
		ManagerGame game = Find<ManagerGame>();
		Assert.NotNull(game);
		Assert.Equal(0, gmDat.now_qno);
		// Equal answer arrays show that the game loaded puzzle 0 for the stage.
		Assert.Equal(Puzzle(0).answer, game.ques_data.answer);
		Assert.False(libSingle<canvasField>.Instance.nowCoverAct());
		NoFault();
	}

	[Fact]
	public void EscapeOnTitleEndsTheGame()
	{
		Boot();
		Type("wait 200");
		Assert.False(Host.Quit);
		Type("Escape");
		// Host.Quit stays false until Escape is pressed on the title.
		Assert.True(Host.Quit);
	}

	[Fact]
	public void PadButtonsLeadFromTitleToMenu()
	{
		Boot();
		// "pad Action1" presses a pad control instead of a key and moves from the title to the
		// menu like Z.
		Type("wait 200", "pad Action1", "wait 120");
		Assert.NotNull(Find<ManagerMenu>());

		// Player 1's pad unplugged and plugged back in while three more pads are seated: it takes slot 0 again.
		var others = new[] { new InputDevice("pad 2"), new InputDevice("pad 3"), new InputDevice("pad 4") };
		// The pad the boot seated is the device named "pad"; First throws if it is absent.
		InputDevice mine = InputManager.Devices.First(d => d.Name == "pad");
		try
		{
			// Three pads are seated before the player's pad is removed and attached again, so it
			// comes back after them in the device list.
			foreach (InputDevice d in others) { InputManager.AttachDevice(d); }
			InputManager.DetachDevice(mine);
			InputManager.AttachDevice(mine);
			Type("pad Action1", "wait 120");
			// The stage still starts from this pad press, so the reattached pad still acts for
			// player 1.
			Assert.NotNull(Find<ManagerGame>());
		}
		finally
		{
			// The extra pads are removed even when an assert fails, so later tests see only their
			// own devices.
			foreach (InputDevice d in others) { InputManager.DetachDevice(d); }
		}
		NoFault();
	}

	//=========================================
	// Play
	//=========================================
	/// <summary>
	/// Keys that fill every blank cell of the stage with its answer, row by row.
	/// </summary>
	static string[] AnswerKeys(gmQuesXml q)
	{
		// Cells are read row-major at x + y * 9, and hint 0 marks a blank cell.
		var keys = new List<string>();
		// sel is the digit currently chosen, 1 at the stage start; pressing another digit key
		// first chooses it and a second press writes it.
		int sel = 1;
		for (int y = 0; y < 9; y++)
		{
			for (int x = 0; x < 9; x++)
			{
				int d = q.answer[x + y * 9];
				if (q.hint[x + y * 9] == 0)
				{
					// Example: a blank cell whose answer is 6 while sel is 1 gives Alpha6 twice; a
					// following blank 6 needs only one Alpha6.
					if (d != sel) { keys.AddRange(new[] { "Alpha" + d, "wait 10" }); sel = d; }
					keys.AddRange(new[] { "Alpha" + d, "wait 10" });
				}
				if (x < 8) { keys.AddRange(new[] { "RightArrow", "wait 5" }); }
			}
			// After eight RightArrows the cursor is at column 8; DownArrow and eight LeftArrows
			// bring it to column 0 of the next row.
			keys.AddRange(new[] { "DownArrow", "wait 5" });
			for (int x = 0; x < 8; x++) { keys.AddRange(new[] { "LeftArrow", "wait 5" }); }
		}
		return keys.ToArray();
	}

	[Fact]
	public void StageOnePlayedToClearKeepsItsBestTimeAcrossStarts()
	{
		string dir = Boot();
		Type(ToStageOne);
		Type(AnswerKeys(Puzzle(0)));
		Type("wait 300");
		ManagerGame game = Find<ManagerGame>();
		// now_state is compared through ToString, so the test does not need to name the field's
		// type.
		Assert.Equal("clear", Field<object>(game, "now_state").ToString());
		Assert.True(gmDat.get_StgTime(0) > 0);
		// Clearing the stage leaves no continue.
		Assert.False(gmDat.contFlg());
		SteamUserStats.GetStat("clear", out int clears);
		Assert.Equal(1, clears);
		NoFault();

		// Booting again on the same folder reads the save back, with one clear and the stage's
		// time.
		Boot(dir);
		Assert.Equal(1, gmDat.get_QuesClearNum());
		Assert.True(gmDat.get_StgTime(0) > 0);
	}

	[Fact]
	public void PauseAndBackToMenuLeavesAContinueThatRestoresTheBoard()
	{
		string dir = Boot();
		Type(ToStageOne);
		// Two Alpha6 presses choose and write 6 in cell (1,0), which is index 1 of gm_qset.
		Type("RightArrow", "wait 5", "Alpha6", "wait 5", "Alpha6", "wait 10");
		Assert.Equal(6, Field<int[]>(Find<ManagerGame>(), "gm_qset")[1]);
		// P pauses; the pause menu's second item returns to the menu and leaves a continue on
		// stage 0.
		Type("P", "wait 120", "DownArrow", "wait 5", "Z", "wait 120");
		Assert.NotNull(Find<ManagerMenu>());
		Assert.True(gmDat.contFlg());
		Assert.Equal(0, gmDat.contStg());

		Boot(dir);
		Type(ToStageOne);
		int[] qset = Field<int[]>(Find<ManagerGame>(), "gm_qset");
		Assert.Equal(6, qset[1]);
		// The restored board holds the hint cells plus exactly the one entered digit.
		Assert.Equal(Puzzle(0).hint.Count(h => h > 0) + 1, qset.Count(n => n > 0));
		NoFault();
	}

	[Fact]
	public void AMissAddsAGrowingTimePenaltyAndShowsIt()
	{
		Boot();
		Type(ToStageOne);
		// 5 is written into the cell that takes 6 in the test above, so it counts as one miss.
		Type("RightArrow", "wait 5", "Alpha5", "wait 5", "Alpha5", "wait 10");
		ManagerGame game = Find<ManagerGame>();
		Assert.Equal(1, Field<int>(game, "miss_count"));
		// The range allows for the frames waited; after the second miss the time lies 15 to 25
		// higher, more than the first miss added.
		Assert.InRange(Field<float>(game, "gm_timef"), 10f, 15f);
		GameObject[] digits = Field<GameObject[]>(game, "obj_miss_time");
		Assert.Equal(ListSA.getn(113), digits[1].GetComponent<UnityEngine.UI.Image>().sprite.name);
		// 5 is still chosen, so one press writes it again and misses again.
		Type("Alpha5", "wait 10");
		Assert.InRange(Field<float>(game, "gm_timef"), 30f, 35f);
		// The digit image now shows a different sprite from the one shown after the first miss.
		Assert.Equal(ListSA.getn(112 + 2), digits[1].GetComponent<UnityEngine.UI.Image>().sprite.name);
		NoFault();
	}

	[Fact]
	public void DigitChoiceStepsOverAUsedUpDigitAndRefusesItsKey()
	{
		Boot();
		Type(ToStageOne);
		// Stage 1 has two blank 4s, at (5,1) and (6,8).
		Type("RightArrow", "wait 5", "RightArrow", "wait 5", "RightArrow", "wait 5", "RightArrow", "wait 5",
			"RightArrow", "wait 5", "DownArrow", "wait 5", "Alpha4", "wait 5", "Alpha4", "wait 10");
		// Seven DownArrows take the cursor from row 1 to row 8, and RightArrow moves it to column
		// 6.
		for (int i = 0; i < 7; i++) { Type("DownArrow", "wait 5"); }
		// 4 is still chosen, so one press fills the second blank 4.
		Type("RightArrow", "wait 5", "Alpha4", "wait 10");
		ManagerGame game = Find<ManagerGame>();
		// Index 3 of gm_sln stands for digit 4, which becomes false once every 4 is placed.
		Assert.False(Field<bool[]>(game, "gm_sln")[3]);
		// Alpha3 chooses 3, and E steps forward past the used-up 4 to 5; Q and the wheel below
		// step between 3 and 5 the same way.
		Type("Alpha3", "wait 5", "E", "wait 30");
		Assert.Equal(5, Field<int>(game, "sele_pushnum"));
		Type("Q", "wait 30");
		Assert.Equal(3, Field<int>(game, "sele_pushnum"));
		Type("wheel 1", "wait 30");
		Assert.Equal(5, Field<int>(game, "sele_pushnum"));
		List<AudioClip> se = Field<AudioSource>(libSingle<libSound>.Instance, "se_src").oneShots;
		// Sounds played so far are cleared, so only the next key's sounds are counted.
		se.Clear();
		Type("Alpha4", "wait 5");
		Assert.False(Host.Quit);
		Assert.Equal(5, Field<int>(game, "sele_pushnum"));
		// The refused 4 keeps 5 chosen and plays exactly one sound, the input error.
		Assert.Equal("p_num_input_error", Assert.Single(se).name);
		NoFault();
	}

	//=========================================
	// Menu pages
	//=========================================
	[Fact]
	public void PopupOverAContinueShowsItsStageAndWaitsForAChoiceEachTime()
	{
		Boot();
		Type(ToMenu);
		// These keys start stage 1 from the menu, pause it and return, leaving a continue on stage
		// 1.
		Type("DownArrow", "wait 5", "Z", "wait 120", "P", "wait 120", "DownArrow", "wait 5", "Z", "wait 120");
		Assert.Equal(1, gmDat.contStg());
		MenuStage stage = Find<MenuStage>();
		// Choosing another stage while a continue exists opens the popup instead of starting the
		// stage.
		Type("DownArrow", "wait 5", "Z", "wait 60");
		MenuPopup popup = Find<MenuPopup>();
		Transform lang = Field<GameObject>(popup, "obj_lang_set").transform;
		Assert.Equal(ListSA.getn(112 + 2), libSprite.searchObj("font_1", lang, true).GetComponent<UnityEngine.UI.Image>().sprite.name);
		// The popup's second choice closes it and keeps the continue.
		Type("DownArrow", "wait 5", "Z", "wait 60");
		Assert.False(popup.gameObject.activeSelf);
		Assert.True(gmDat.contFlg());
		// Choosing stage 2 again opens the popup again, with the continue still there.
		Type("DownArrow", "wait 5", "UpArrow", "wait 5", "Z", "wait 60");
		Assert.Equal(2, Field<int>(stage, "now_sele"));
		Assert.True(popup.gameObject.activeSelf);
		Assert.True(gmDat.contFlg());
		// The popup's first choice drops the continue and starts stage 2.
		Type("Z", "wait 120");
		Assert.False(gmDat.contFlg());
		Assert.NotNull(Find<ManagerGame>());
		Assert.Equal(2, gmDat.now_qno);
		NoFault();
	}

	[Fact]
	public void OptionsUpFromTheFirstRowReachesTheTimerAndItsChangeIsSaved()
	{
		string dir = Boot();
		Type(ToMenu);
		// A new save has the timer picture turned on.
		Assert.True(gmDat.timerPic_Flg());
		// UpArrow from the options' first row reaches the timer; Z toggles it, and X leaves the
		// page, which saves.
		Type("P", "wait 60", "UpArrow", "wait 5", "Z", "wait 5", "X", "wait 60");
		Assert.False(gmDat.timerPic_Flg());
		NoFault();
		Boot(dir);
		Assert.False(gmDat.timerPic_Flg());

		// A save from a build with fewer slots keeps them; the slots added since start at 0 and take a continue.
		ES3.Save<int[]>("OtherData", ES3.Load<int[]>("OtherData").Take(16).ToArray());
		Boot(dir);
		Assert.False(gmDat.timerPic_Flg());
		Type(ToStageOne);
		// The continue is held in a slot past those 16 and can still be set.
		Type("P", "wait 120", "DownArrow", "Z", "wait 120");
		Assert.True(gmDat.contFlg());
		NoFault();
	}

	[Fact]
	public void OptionsVolumeReachesTheMusic()
	{
		Boot();
		Type(ToMenu);
		AudioSource bgm = libSingle<libSound>.Instance.GetComponent<AudioSource>();
		Assert.Equal("bgm_menu", bgm.clip.name);
		Assert.True(bgm.isPlaying);
		Type("P", "wait 60", "RightArrow", "wait 60");
		// One RightArrow sets the music value to 9, and the music source's volume follows at 0.9.
		Assert.Equal(9, gmDat.otherdGet(gmDat.OTHERD_BGM));
		Assert.Equal(0.9f, bgm.volume, 3);
		NoFault();
	}

	[Fact]
	public void AnEffectChoiceIsSavedOnLeavingItsPage()
	{
		string dir = Boot();
		Type(ToMenu);
		// V opens the effect page; RightArrow and Z choose effect 1, and X leaves the page, which
		// saves it.
		Type("V", "wait 60", "RightArrow", "wait 5", "Z", "wait 5", "X", "wait 60");
		Assert.Equal(1, gmDat.otherdGet(gmDat.OTHERD_OPT_EFC));
		NoFault();
		Boot(dir);
		Assert.Equal(1, gmDat.otherdGet(gmDat.OTHERD_OPT_EFC));
	}

	//=========================================
	// Records, unlocks, Steam
	//=========================================
	[Fact]
	public void EndPushKeepsTheBestTimeInTheFormTheStageMenuDraws()
	{
		Boot();
		Assert.Equal(0, gmDat.get_StgTime(5));
		// Worked example: 60*75+30 = 4530 is stored as 1*1000+15*10+5 = 1155, with the 75 split
		// into 1 and 15 and the remainder 30 turned into 5; true marks a new best.
		Assert.True(gmDat.endPush(60 * 75 + 30, 5));
		Assert.Equal(1 * 1000 + 15 * 10 + 5, gmDat.get_StgTime(5));
		// A larger value returns false and keeps 1155, so only a better time replaces the record.
		Assert.False(gmDat.endPush(60 * 80, 5));
		Assert.Equal(1155, gmDat.get_StgTime(5));
		Assert.True(gmDat.endPush(0, 5));
		Assert.Equal(1, gmDat.get_StgTime(5));
		// Clearing stage 5 three times counts as one clear.
		Assert.Equal(1, gmDat.get_QuesClearNum());
	}

	[Fact]
	public void UnlocksOpenOnceEachInOrderAsClearsAddUp()
	{
		Boot();
		Assert.Equal(1, gmDat.secret_effectOpenNum());
		Assert.Equal(1, gmDat.secret_bgmOpenNum());
		for (int q = 0; q < 9; q++) { gmDat.endPush(100, q); }
		// Nine clears unlock nothing; the tenth opens the second effect.
		Assert.Equal(gmDat.SEC.none, gmDat.secret_chk());
		gmDat.endPush(100, 9);
		Assert.Equal(gmDat.SEC.p1_efc2, gmDat.secret_chk());
		Assert.Equal(2, gmDat.secret_effectOpenNum());
		gmDat.endPush(100, 10);
		// The next check returns none, so each unlock is reported once.
		Assert.Equal(gmDat.SEC.none, gmDat.secret_chk());
		Assert.True(SteamStandIn.IsAchieved("Clear10"));
		Assert.False(SteamStandIn.IsAchieved("Clear30"));
	}

	[Fact]
	public void RankingMarksThePlayersOwnEntries()
	{
		Boot();
		SteamStandIn.AddEntry("Cleared_time", 77, "other", 100);
		actRanking.sendScore(300);
		// Steps give the queued Steam calls frames to finish before the lists are read.
		Host.Step(10);
		bool done = false;
		actRanking.getData(ok => done = ok);
		Host.Step(10);
		Assert.True(done);
		Assert.Equal(2, actRanking.listGet_Top_Count());
		Assert.False(actRanking.listGet_Top_Me(0));
		// The other entry ranks first and the player's own score second, and only the player's own
		// entry is marked.
		Assert.True(actRanking.listGet_Top_Me(1));
		Assert.Contains(Enumerable.Range(0, actRanking.listGet_Near_Count()), i => actRanking.listGet_Near_Me(i));
		NoFault();
	}

	//=========================================
	// Puzzles
	//=========================================
	static int Solutions(int[] g, int from = 0)
	{
		// Cells before from are already filled, so the search for the next blank cell starts
		// there.
		int i = Array.IndexOf(g, 0, from);
		// No blank cell left means one complete grid has been found.
		if (i < 0) { return 1; }
		int n = 0;
		// The count stops at 2, because the tests only need to tell one solution from more than
		// one.
		for (int d = 1; d <= 9 && n < 2; d++)
		{
			bool ok = true;
			for (int k = 0; k < 9 && ok; k++)
			{
				// Checks row, column and 3x3 box. Box example for i=40, k=4: (40/27*3 + 4/3)*9 +
				// 40%9/3*3 + 4%3 = (3+1)*9 + 3 + 1 = 40.
				ok = g[i / 9 * 9 + k] != d && g[i % 9 + k * 9] != d
					&& g[(i / 27 * 3 + k / 3) * 9 + i % 9 / 3 * 3 + k % 3] != d;
			}
			// The cell is reset to 0 after each try, so g is unchanged when the call returns.
			if (ok) { g[i] = d; n += Solutions(g, i + 1); g[i] = 0; }
		}
		return n;
	}

	[Fact]
	public void EveryStageHoldsAValidPuzzleWithOneSolution()
	{
		for (int qno = 0; qno < quesDat.QUES_ALL_NUM; qno++)
		{
			gmQuesXml q = Puzzle(qno);
			// Stages come in blocks of 100 per difficulty; qno 250 has difficulty 2.
			Assert.Equal(qno / 100, q.difficult);
			for (int i = 0; i < 81; i++)
			{
				Assert.True(q.hint[i] == 0 || q.hint[i] == q.answer[i]);
			}
			int[] g = (int[])q.answer.Clone();
			// Blanking any single cell of a valid grid leaves exactly one digit that fits it; a
			// repeated digit in a row, column or box gives 0 instead. Clone keeps q's array
			// unchanged.
			for (int i = 0; i < 81; i++) { g[i] = 0; Assert.Equal(1, Solutions(g)); g[i] = q.answer[i]; }
			// The hints alone must lead to exactly one solution.
			Assert.Equal(1, Solutions((int[])q.hint.Clone()));
		}
	}

	[Fact]
	public void EachPuzzleIsReadOnce()
	{
		Boot();
		Type(ToMenu);
		// The same object both times shows that the puzzle is read once and then kept.
		Assert.Same(libSingle<canvasField>.Instance.getQues(7), libSingle<canvasField>.Instance.getQues(7));
		Assert.Equal(Puzzle(7).answer, libSingle<canvasField>.Instance.getQues(7).answer);
	}

	//=========================================
	// Saves and logs
	//=========================================
	[Fact]
	public void SaveXbcKeepsItsDataThroughTheSaveFile()
	{
		Host.Reset();
		Host.DataPath = NewDir();
		var first = new SaveXbc();
		first.init(16);
		bool? fresh = null;
		// The callback gets true when no save exists yet and false after a save has been read.
		first.dataLoad(f => fresh = f);
		Assert.True(fresh);
		first.otherdSet(3, 42);
		first.dataSave();

		var again = new SaveXbc();
		again.init(16);
		again.dataLoad(f => fresh = f);
		Assert.False(fresh);
		Assert.Equal(42, again.otherdGet(3));

		// A save with fewer slots is read into all of them.
		ES3.Save<int[]>("OtherData", new[] { 0, 5 });
		again.dataLoad(f => fresh = f);
		Assert.Equal(5, again.otherdGet(1));
		Assert.Equal(0, again.otherdGet(15));
	}

	[Fact]
	public void CsvLogReplacesThenAppends()
	{
		Boot();
		libOutputCsv.logSave("log.csv", new[] { "a,1", "b,2" });
		libOutputCsv.logSave("log.csv", new[] { "c,3" });
		libOutputCsv.logSaveAppend("log.csv", "d,4");
		// logSave replaces the whole file, and logSaveAppend adds a line after what is there.
		Assert.Equal(new[] { "c,3", "d,4" }, File.ReadAllLines(Path.Combine(Application.persistentDataPath, "log.csv")));
	}
}
