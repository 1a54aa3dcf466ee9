/*
 * Drives the Selectmanage menu through its button handlers and simulated Escape presses, then
 * checks the results in static stub state: the ad service, Application, AudioListener and
 * GlobalScripts. All tests share that state, so parallel runs are disabled and each test builds
 * its scene through Menu, which resets it first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	/// <summary>
	/// Progress must be saved before Start is sent, and the static flags are cleared so that no
	/// earlier test leaks into this one.
	/// </summary>
	static Selectmanage Menu(int progress = 0)
	{
		PlayerPrefs.SetInt("planebombing", progress);
		Application.loadedLevelName = Application.openedURL = null;
		Application.quitRequested = false;
		GSSdk.Instance.shownSequence = -1;
		GSSdk.Instance.bannerShowing = false;
		var menu = Scene.Menu();
		menu.SendMessage("Start");
		return menu;
	}

	[Theory]
	[InlineData(true, "Sound", 1)]
	[InlineData(false, "Sound2", 0)]
	public void StartShowsAdsAndTheSavedSoundSetting(bool sound, string sprite, float volume)
	{
		// The sound setting is set before Start, which is expected to apply the matching sprite
		// and volume.
		GlobalScripts.soundBool = sound;
		GlobalScripts.Levelsuccesflag = true;
		var menu = Menu();
		// After Start, ad sequence 0 has been shown and the banner is up.
		Assert.Equal((0, true), (GSSdk.Instance.shownSequence, GSSdk.Instance.bannerShowing));
		Assert.Equal((sprite, volume), (menu.soundbt.normalSprite, AudioListener.volume));
		Assert.False(GlobalScripts.Levelsuccesflag);
	}

	[Fact]
	public void EscapeOpensExitFromMainAndReturnsToMainFromOtherPanels()
	{
		var menu = Menu();
		Scene.Escape(menu);
		Assert.Equal("exit", Scene.Panels(menu));
		Scene.Escape(menu);
		Assert.Equal("main", Scene.Panels(menu));
		// Play opens the levels panel, so this checks that Escape leads back to main from there
		// too.
		menu.Play_Button();
		Scene.Escape(menu);
		Assert.Equal("main", Scene.Panels(menu));
	}

	[Fact]
	public void PlayShowsOpenLevelsAndLocksTheRest()
	{
		var menu = Menu(2);
		menu.Play_Button();
		Assert.Equal("levels", Scene.Panels(menu));
		Assert.Equal(1, GSSdk.Instance.shownSequence);
		// With progress 2 the first three levels are open, one more than the progress value, and
		// the other two show Lock.
		Assert.Equal(new[] { "Level1", "Level2", "Level3", "Lock", "Lock" }, menu.ubtt.Select(b => b.normalSprite));
	}

	[Fact]
	public void LevelSelectLoadsOnlyAnOpenLevel()
	{
		var menu = Menu(1);
		// With progress 1, index 2 is the locked third level, so nothing loads. Index 1 is the
		// open second level, which loads "Loading", records index 1 and hides the banner.
		menu.levelselect(menu.ubtt[2]);
		Assert.Null(Application.loadedLevelName);
		menu.levelselect(menu.ubtt[1]);
		Assert.Equal(("Loading", 1, false), (Application.loadedLevelName, GlobalScripts.CurrLevelIndex, GSSdk.Instance.bannerShowing));
	}

	[Fact]
	public void BackReturnsToMainWhereEscapeOpensExit()
	{
		var menu = Menu();
		menu.Play_Button();
		menu.Back_Button();
		Assert.Equal("main", Scene.Panels(menu));
		Scene.Escape(menu);
		Assert.Equal("exit", Scene.Panels(menu));
	}

	[Fact]
	public void ExitAsksAndQuitsOnlyWhenConfirmed()
	{
		var menu = Menu();
		menu.Exit_Button();
		// Exit shows the confirmation panel and ad sequence 5.
		Assert.Equal(("exit", 5), (Scene.Panels(menu), GSSdk.Instance.shownSequence));
		menu.Really_Exit_No();
		// This Escape opens the exit panel again, which proves that No went back to main without
		// quitting.
		Scene.Escape(menu);
		Assert.Equal("exit", Scene.Panels(menu));
		Assert.False(Application.quitRequested);
		menu.Really_Exit();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void SoundButtonTogglesSoundAndUnpauses()
	{
		GlobalScripts.soundBool = true;
		var menu = Menu();
		menu.sound_Button();
		Assert.Equal((false, "Sound2", 0f), (GlobalScripts.soundBool, menu.soundbt.normalSprite, AudioListener.volume));
		// Pause is set by hand to check that turning the sound back on also clears it.
		AudioListener.pause = true;
		menu.sound_Button();
		Assert.Equal((true, "Sound", 1f, false), (GlobalScripts.soundBool, menu.soundbt.normalSprite, AudioListener.volume, AudioListener.pause));
	}

	[Fact]
	public void StoreButtonsOpenTheirPages()
	{
		var menu = Menu();
		menu.More_Button();
		Assert.Contains("developer?id=", Application.openedURL);
		menu.Rate_Button();
		Assert.Contains("details?id=", Application.openedURL);
	}
}
