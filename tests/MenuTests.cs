/*
 * Runs the example as its own process through the menu and checks the printed screens and log. The
 * Player constants are clicks on the 1280 by 720 screen. A new Player gets a new folder, which its
 * later Run calls reuse, so saved settings carry over between runs.
 */
using System.Linq;
using Xunit;
using static Player;

public class MenuTests
{
	[Fact]
	public void EachMissionLoadsTheGameplayWithTheThrottleWhereItsModePutsIt()
	{
		// Play shows the mission choice at screen 1; a mission click loads level 1 at that frame's
		// end, so its own screen already shows the knob.
		Player p = new Player().Run(Play, TakeOff, Back, PausedMenu, Play, Landing, Back, PausedMenu, Play, MidAir);
		Assert.True(p.Shows(1, "texmission"));
		Assert.Equal("level 1", p.screens[2][0]);
		Assert.Contains("draw gearTexture 1043 522 154 50", p.screens[2]);
		Assert.Equal("level 0", p.screens[4][0]);
		Assert.Contains("draw gearTexture 1043 432 154 50", p.screens[6]);
		Assert.Contains("draw gearTexture 1043 432 154 50", p.screens[10]);
	}

	[Fact]
	public void SettingsPersistToTheNextRunAndApply()
	{
		Player p = new Player().Run(Settings, Music, Sound, Control, "wait 0.02");
		Assert.Contains("muted Menu", p.screens[5]);
		Assert.Contains("inactive AudioListener", p.screens[5]);
		// A new process in the same folder, so screens[0] already shows the first run's settings.
		p.Run(Settings, SettingsBack, Play, TakeOff, Back, PausedMenu, Settings, Control, SettingsBack, Play, TakeOff);
		Assert.Contains("muted Menu", p.screens[0]);
		Assert.Contains("inactive AudioListener", p.screens[0]);
		Assert.True(p.Shows(1, "style9") && p.Shows(1, "style7") && p.Shows(1, "style10"));
		// Gameplay after one Control toggle: the AudioListener under Example and Cameras is off
		// and joystick planes replace tilt; command 8 toggles back, so screen 11 shows tilt.
		Assert.Contains("inactive AudioListener", p.screens[4]);
		Assert.DoesNotContain("NullReferenceException", p.log);
		Assert.Contains("inactive TiltPlane", p.screens[4]);
		Assert.DoesNotContain("inactive JoystickPlane", p.screens[4]);
		Assert.Contains("inactive JoystickPlane", p.screens[11]);
		Assert.Contains("inactive SingleJoystick", p.screens[11]);
		Assert.DoesNotContain("inactive TiltPlane", p.screens[11]);
	}

	[Fact]
	public void HelpShowsThePictureOfTheControlSettingAndATapClosesIt()
	{
		// A fresh folder holds no control setting; one toggle swaps the picture to the joystick
		// one.
		Player p = new Player().Run(Help, "click 600 300", Settings, Control, SettingsBack, Help);
		// Unset, the control setting counts as tilt, as settings show it.
		Assert.True(p.Shows(1, "texHelpTilt"));
		Assert.False(p.Shows(2, "texHelpTilt"));
		Assert.True(p.Shows(2, "texTitle"));
		Assert.True(p.Shows(6, "texHelpJoy"));
	}

	[Fact]
	public void ShareLogsTheShareSheetOnceAndMoreGamesOpensItsAddress()
	{
		Player p = new Player().Run(ShareButton, "wait 0.1", MoreGames);
		Assert.Equal(1, p.Logged("Share sheet: Airplane Flying Simulator https://play.google.com/store/search?q=telvimex%20studios&c=apps"));
		Assert.Equal(1, p.Logged("OpenURL: https://play.google.com/store/search?q=sample%20developer&c=apps"));
	}

	[Fact]
	public void BackClosesTheOpenPanelElseTogglesTheQuitPrompt()
	{
		// Yes quits before a screen is printed and the last Play is never run, so ten screens: the
		// start and commands 1 to 9.
		Player p = new Player().Run(Play, Back, Settings, Back, Help, Back, Back, No, Back, Yes, Play);
		Assert.True(p.Shows(1, "texmission") && p.Shows(3, "texSetBG") && p.Shows(5, "texHelpTilt"));
		foreach (int i in new[] { 2, 4, 6, 8 })
			Assert.True(p.Shows(i, "texTitle") && !p.Shows(i, "texQuit"));
		Assert.True(p.Shows(7, "texQuit") && !p.Shows(7, "texTitle"));
		Assert.True(p.Shows(9, "texQuit"));
		Assert.Equal(10, p.screens.Count);
	}

	[Fact]
	public void AdsShowAtTheMenuStartAndTheVideoIsCachedAfterTwoSeconds()
	{
		// Counting Load's own frame, game time is 1.94 s at the videoAd call and 2.04 s at the
		// Unity Ads call; only the log's order is checked.
		string log = new Player().Run("wait 1.9", "call ADSintializer videoAd", "wait 0.1", "call ADSintializer callUnityAds").log;
		int banner = log.IndexOf("Ads: banner shown at the bottom"), interstitial = log.IndexOf("Ads: AdMob interstitial shown");
		int video = log.IndexOf("Ads: Leadbolt video shown"), cached = log.IndexOf("Ads: Leadbolt video module cached");
		Assert.True(banner >= 0 && interstitial >= 0 && banner < video && interstitial < video);
		Assert.True(video < cached && cached < log.IndexOf("Ads: Unity Ads video shown"));
	}

	[Fact]
	public void LoadStartsTheActivityIndicator()
	{
		Player p = new Player().Run("call gui_menu Load");
		Assert.Equal(1, p.Logged("Activity indicator style: Large"));
		Assert.Equal(1, p.Logged("Activity indicator started"));
	}

	[Fact]
	public void AnythingElsePrintsOneUsageLineAndChangesNothing()
	{
		// Each of the first five prints usage without a level line, so all five usage lines join
		// screens[0]; Buy fails for lacking its one argument.
		Player p = new Player().Run("fly", "click 1 x", "call gui_menu Nope", "call InappPurchases Buy", "wait", Play);
		Assert.Equal(2, p.screens.Count);
		Assert.Equal(5, p.screens[0].Count(l => l.StartsWith("usage: ")));
		Assert.True(p.Shows(1, "texmission"));
	}
}
