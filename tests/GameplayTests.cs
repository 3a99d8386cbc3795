/*
 * Runs the example as its own process through the gameplay scene and checks what it prints.
 * screens[0] is the menu shown at start and screens[i] follows the i-th command; a wait of S
 * seconds runs S / 0.02 frames, rounded, so 1.9 is 95.
 */
using Xunit;
using static Player;

public class GameplayTests
{
	[Fact]
	public void PauseFreezesGameTimeAndItsButtonsDoWhatTheySay()
	{
		// Screen 13 follows 250 paused frames after the player hit and shows no dialogue; screen
		// 15, 96 frames after Resume, still has none and screen 16, 5 frames later, has it, so the
		// paused frames do not count.
		Player p = new Player().Run(Play, TakeOff, Back, Back, Pause, PausedRestart, Back, PausedMenu,
			Play, TakeOff, "hit Player", Pause, "wait 5", Resume, "wait 1.9", "wait 0.1");
		Assert.True(p.Shows(3, "texPBG") && !p.Shows(4, "texPBG") && p.Shows(5, "texPBG"));
		Assert.Equal("level 1", p.screens[6][0]);
		Assert.True(!p.Shows(6, "texPBG") && p.Shows(6, "style19") && p.Shows(7, "texPBG"));
		Assert.True(p.Shows(8, "texTitle"));
		Assert.True(p.Shows(12, "texPBG") && p.Shows(13, "texPBG") && !p.Shows(13, "texGoBG"));
		Assert.True(!p.Shows(14, "texPBG") && !p.Shows(15, "texGoBG") && p.Shows(16, "texGoBG"));
	}

	[Fact]
	public void APlayerHitEndsTheRoundAndTheDialogueComesTwoGameSecondsLater()
	{
		// hit TAG sends OnTriggerEnter to Ground's components with the collider of the first scene
		// object so tagged, or of a new object when none is, as for Enemy here.
		Player p = new Player().Run(Play, TakeOff, "hit Enemy", "wait 2.5", "hit Player", "wait 1.9", "wait 0.1",
			OverRestart, "hit Player", Back, "wait 2", Back, OverMenu);
		Assert.True(p.Shows(4, "gearTexture") && !p.Shows(4, "texGoBG"));
		Assert.False(p.Shows(5, "gearTexture"));
		Assert.True(!p.Shows(6, "texGoBG") && p.Shows(7, "texGoBG"));
		Assert.True(p.Shows(8, "gearTexture") && !p.Shows(8, "texGoBG"));
		// After the crash the back key pauses without freezing game time.
		Assert.True(p.Shows(10, "texPBG") && p.Shows(12, "texGoBG"));
		Assert.True(p.Shows(13, "texTitle"));
		// Each dialogue asks for its interstitial once.
		Assert.Equal(2, p.Logged("Ads: Heyzap interstitial shown"));
	}

	[Fact]
	public void ATouchDragMovesTheThrottleKnobAndSnapsItOutsideTheBand()
	{
		Player p = new Player().Run(Play, TakeOff, "touch began 600 300", "touch ended 600 300", "touch began 1100 180",
			"touch moved 1100 250", "touch moved 1100 400", "touch moved 1100 30", "touch ended 1100 30", "touch began 1100 250");
		// Checked from the TakeOff screen on: began and ended leave the knob, while moves to y
		// 250, 400 and 30 give 452, 432 and 612.
		int[] knob = { 522, 522, 522, 522, 452, 432, 612, 612, 612 };
		for (int i = 0; i < knob.Length; i++)
			Assert.Contains("draw gearTexture 1043 " + knob[i] + " 154 50", p.screens[i + 2]);
		// The knob keeps following its finger after another finger lifts first.
		p.Run(Play, TakeOff, "touch began 600 300 0", "touch began 1100 180 1", "touch ended 600 300 0", "touch moved 1100 250 1");
		// Ended touches are dropped at frame end, so finger 1 slides to index 0 before it moves.
		Assert.Contains("draw gearTexture 1043 452 154 50", p.screens[6]);
	}

	[Fact]
	public void JoystickBackgroundIsSizedAndCentredOnItsParent()
	{
		Player p = new Player().Run(Play, TakeOff, "wait 0.1");
		Assert.Contains("guitexture Joystick 40 40 185 185", p.screens[2]);
		// Centred at 20, 20, less its transform offset of 0.05 of the screen, which it keeps.
		Assert.Contains("guitexture JoystickBG -44 -16 225 225", p.screens[2]);
		// -44 is 40 + 185/2 − 225/2 − 0.05 × 1280, and -16 is the same with 0.05 × 720.
		Assert.Contains("guitexture JoystickBG -44 -16 225 225", p.screens[3]);
	}

	[Fact]
	public void AnalyticsEventsAreLogged()
	{
		Player p = new Player().Run(Play, TakeOff, "call GoogleAnalyticsEvent fun1", "call GoogleAnalyticsEvent fun2",
			"call GoogleAnalyticsEvent fun3", "call GoogleAnalyticsEvent fun4");
		Assert.Equal(1, p.Logged("Analytics event: Achievement, Unlocked2, Mission1Completed, 1"));
		Assert.Equal(1, p.Logged("Analytics event: Achievement, Unlocked3, Mission2Completed, 2"));
		Assert.Equal(1, p.Logged("Analytics event: Achievement, Unlocked4, Mission3Completed, 3"));
		Assert.Equal(1, p.Logged("Analytics event: Achievement, Unlockedall, Mission4Completed, 4"));
	}
}
