// Tests of library classes the game offers its callers, called directly with the test's own input.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using InControl;
using UnityEngine;
using Xunit;

public partial class GameTests
{
	//=========================================
	// Saves
	//=========================================
	[Fact]
	public void SavePlayerPrefsSaysNewFirstThenReadsBackWhatWasSaved()
	{
		Host.Reset();
		string dir = NewDir();
		Host.DataPath = dir;
		var first = new SavePlayerPrefs();
		// 16 slots; slots that are never set read back as 0.
		first.init(16);
		bool? fresh = null;
		first.dataLoad(f => fresh = f);
		Assert.True(fresh);
		first.otherdSet(3, 42);
		first.otherdSet(15, 7);
		first.dataSave();

		// Another save folder starts new; back in the first, its file is read again, as on a new start.
		Host.DataPath = NewDir();
		var other = new SavePlayerPrefs();
		other.init(16);
		// The new folder has no save, so it reads as new and slot 3 is 0.
		other.dataLoad(f => fresh = f);
		Assert.True(fresh);
		Assert.Equal(0, other.otherdGet(3));
		Host.DataPath = dir;
		var again = new SavePlayerPrefs();
		again.init(16);
		again.dataLoad(f => fresh = f);
		// Back in the first folder, the file written there is found, and both saved slots come
		// back.
		Assert.False(fresh);
		Assert.Equal(42, again.otherdGet(3));
		Assert.Equal(7, again.otherdGet(15));
		Assert.Equal(0, again.otherdGet(0));
	}

	//=========================================
	// Input
	//=========================================
	[Fact]
	public void ControllerXbCMapsItsOwnPadButtonsAndGivesKeysToEveryPlayer()
	{
		Host.Reset();
		// The InControlManager object is created before ControllerXbC.init runs.
		new GameObject("InControl").AddComponent<InControlManager>();
		var xbc = new ControllerXbC();
		xbc.init();
		var pad = new InputDevice("xbc pad");
		InputManager.AttachDevice(pad);
		try
		{
			// Player n is the n-th device; a pad another test attached may come first.
			var me = (libCon.Player)InputManager.Devices.IndexOf(pad);
			// The expected map from the controller's buttons to the pad's controls: A is Action4,
			// B is Action3, X is Action1 and Y is Action2.
			var face = new Dictionary<libCon.PadBtn, InputControlType> {
				{ libCon.PadBtn.A, InputControlType.Action4 }, { libCon.PadBtn.B, InputControlType.Action3 },
				{ libCon.PadBtn.X, InputControlType.Action1 }, { libCon.PadBtn.Y, InputControlType.Action2 },
			};
			foreach (var (btn, control) in face)
			{
				pad.SetControl(control, 1f);
				Host.Step();
				// Only this button goes down for this player, so no other face button is mapped to
				// the same control.
				Assert.Equal(new[] { btn }, face.Keys.Where(b => xbc.getBtnDown(b, me)));
				Assert.True(xbc.getBtnOn(btn, me));
				// The pad's press reaches only its own player, not the next one.
				Assert.False(xbc.getBtnDown(btn, me + 1));
				pad.SetControl(control, 0f);
				Host.Step();
				// After releasing the control and one step, the button reports up and is no longer
				// on.
				Assert.True(xbc.getBtnUp(btn, me));
				Assert.False(xbc.getBtnOn(btn, me));
			}
			// Input from the pad alone leaves the keyboard flag false.
			Assert.False(xbc.KeyBoard_UseFlg());

			Host.PressKeys(KeyCode.Z);
			Host.Step();
			// A key press counts as A for every player from no1 up to the last one before max.
			for (var pl = libCon.Player.no1; pl < libCon.Player.max; pl++)
			{
				Assert.True(xbc.getBtnDown(libCon.PadBtn.A, pl));
				Assert.True(xbc.getBtnOn(libCon.PadBtn.A, pl));
			}
			// No key is pressed on this step, so A reports up for every player.
			Host.Step();
			for (var pl = libCon.Player.no1; pl < libCon.Player.max; pl++)
			{
				Assert.True(xbc.getBtnUp(libCon.PadBtn.A, pl));
			}
		}
		finally
		{
			// Unplugged, so later starts seat their pads as before.
			InputManager.DetachDevice(pad);
		}
	}

	[Fact]
	public void LibSwConMapsKeysToItsButtonsWithDownOnAndUpEdges()
	{
		Host.Reset();
		libSwCon sw = new GameObject().AddComponent<libSwCon>();
		var keys = new Dictionary<int, KeyCode> {
			{ libSwCon.BTN_LEFT, KeyCode.LeftArrow }, { libSwCon.BTN_RIGHT, KeyCode.RightArrow },
			{ libSwCon.BTN_UP, KeyCode.UpArrow }, { libSwCon.BTN_DOWN, KeyCode.DownArrow },
			{ libSwCon.BTN_A, KeyCode.A }, { libSwCon.BTN_B, KeyCode.B }, { libSwCon.BTN_X, KeyCode.X },
			{ libSwCon.BTN_Y, KeyCode.Y }, { libSwCon.BTN_L, KeyCode.L }, { libSwCon.BTN_R, KeyCode.R },
			{ libSwCon.BTN_PLUS, KeyCode.Space }, { libSwCon.BTN_MNS, KeyCode.Q },
		};
		// All lists the buttons 0 to BTN_MAX-1 whose given getter is true for player 0.
		IEnumerable<int> All(Func<int, int, bool> get) => Enumerable.Range(0, libSwCon.BTN_MAX).Where(b => get(b, 0));
		foreach (var (btn, key) in keys)
		{
			Host.PressKeys(key);
			Host.Step();
			// On the first pressed step only this button is down and on, and none is up.
			Assert.Equal(new[] { btn }, All(sw.getBtnDown));
			Assert.Equal(new[] { btn }, All(sw.getBtnOn));
			Assert.Empty(All(sw.getBtnUp));
			Host.PressKeys(key);
			Host.Step();
			// While the key stays held, the button is on but no longer down, since down marks only
			// the first step.
			Assert.Empty(All(sw.getBtnDown));
			Assert.Equal(new[] { btn }, All(sw.getBtnOn));
			Host.Step();
			Assert.Empty(All(sw.getBtnOn));
			// A step with no press releases the key: the button is off and reports up once.
			Assert.Equal(new[] { btn }, All(sw.getBtnUp));
		}
		NoFault();
	}

	//=========================================
	// Scroll
	//=========================================
	[Fact]
	public void LibScrollPagingSettlesOnTheNextPagePastHalfAndReturnsShortOfIt()
	{
		Host.Reset();
		libGame.updDisplay();
		// The test's positions show pages 200 apart, so half a page is 100.
		var scroll = new libScroll(new CRect(640, 360, 1280, 720), new CPoint(600, 0), new CPoint(0, 0), new CPoint(200, 0));
		// A slow mouse drag by dx over four frames, then the release; true once the page is reached.
		bool DragAndSettle(int dx)
		{
			// The press starts at x 600, and the move follows in four quarter steps; with dx -120
			// that is -30, -60, -90, -120, after integer division.
			Host.Click(600, 360);
			Host.Step();
			scroll.loop();
			for (int i = 1; i <= 4; i++)
			{
				Host.Click(600 + dx * i / 4, 360);
				Host.Step();
				scroll.loop();
			}
			// The release gets up to 60 frames for loop() to report that the scroll has settled.
			for (int f = 0; f < 60; f++)
			{
				Host.Step();
				if (scroll.loop()) { return true; }
			}
			return false;
		}

		// -120 is past half a page, so the scroll moves to -200.
		Assert.True(DragAndSettle(-120));
		Assert.Equal(-200f, scroll.getPos().x);
		// -60 is short of half, so the scroll returns to -200; +90 below does the same, and +110
		// moves it back to 0.
		Assert.True(DragAndSettle(-60));
		Assert.Equal(-200f, scroll.getPos().x);
		Assert.True(DragAndSettle(90));
		Assert.Equal(-200f, scroll.getPos().x);
		Assert.True(DragAndSettle(110));
		Assert.Equal(0f, scroll.getPos().x);
		// No movement is left once the scroll has settled.
		Assert.False(scroll.movenow());
		NoFault();
	}

	//=========================================
	// Sprites
	//=========================================
	[Fact]
	public void LibSpriteKeepsEveryPushedSpriteWhenItsSlotsAreFull()
	{
		Host.Reset();
		var sprites = new libSprite("ui", 1, new GameObject("parent").transform);
		int first = sprites.pushSprite(0, Vector3.zero);
		GameObject kept = sprites.getSpriteObj(first);
		sprites.pushSpWakuInit("_set", 0, 2);
		// The first sprite and the two-sprite set come before it, so the new sprite gets index 3.
		int last = sprites.pushSprite(0, Vector3.zero);
		Assert.Equal(3, last);
		sprites.delSpOne(last);
		sprites.delSpSet("_set", 2);
		// The step lets deletions take effect; Unity's != null check on the object is false for a
		// destroyed object.
		Host.Step();
		Assert.True(kept != null);
		// The first sprite keeps its object and its index after the deletions.
		Assert.Same(kept, sprites.getSpriteObj(first));
	}

	//=========================================
	// Asset bundles
	//=========================================
	[Fact]
	public void LibLoadReadsAssetsFromABundleUnderStreamingAssetsOnce()
	{
		Host.Reset();
		string ld = "test_" + Guid.NewGuid().ToString("N") + ".asb";
		string path = Path.Combine(Application.streamingAssetsPath, ld);
		Directory.CreateDirectory(Application.streamingAssetsPath);
		using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
		{
			// UTF8Encoding(false) writes no byte-order mark, so the entry holds exactly "hello".
			using (var w = new StreamWriter(zip.CreateEntry("assets/text/greeting.txt").Open(), new UTF8Encoding(false))) { w.Write("hello"); }
			using (var w = zip.CreateEntry("assets/art/icon.png").Open()) { w.WriteByte(0); }
		}
		try
		{
			// Assets are found by file name alone, without folder or extension.
			Assert.Equal("hello", libLoad.getObject<TextAsset>(ld, "greeting").text);
			Assert.Equal("icon", libLoad.getObject<Sprite>(ld, "icon").name);
			// Asking for the wrong type returns null instead of the icon.
			Assert.Null(libLoad.getObject<TextAsset>(ld, "icon"));
			Assert.Equal(new[] { "greeting", "icon" }, libLoad.getObjects(ld).Select(o => o.name).OrderBy(n => n));
			// Read again past the cache, as often as asked.
			Assert.Equal(2, libLoad.getObjectsOneShot(ld).Length);
			Assert.NotNull(libLoad.loadAsbOne(ld));
			Assert.NotNull(libLoad.loadAsbOne(ld));
			File.Delete(path);
			// The file has been deleted, yet the text is still returned, so the bundle was read
			// once and kept.
			Assert.Equal("hello", libLoad.getObject<TextAsset>(ld, "greeting").text);
		}
		finally
		{
			// Deleting runs again on failure; File.Delete does not throw when the file is already
			// gone.
			File.Delete(path);
		}
	}
}
