using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
	[Fact]
	public void QuickFirstStartAsksTheLanguageOnceAndLoadsOneChosenTable()
	{
		Game.FirstStart();
		Program.Wait(0.1f);
		Assert.NotNull(GameObject.Find("GameMenu"));
		// BTN_Ok is either inactive or has its collider disabled until a language is chosen, so
		// Tap finds nothing to press.
		Assert.StartsWith("nothing to tap", Program.Tap("BTN_Ok"));
		Program.Tap("BTN_English");
		Program.Tap("BTN_Ok");
		Program.Wait(6f);
		Assert.Null(GameObject.Find("GameMenu"));
		Assert.Single(Host.ActiveObjects(), go => go.GetComponent<PlayMaLiGame>() != null);
		Program.Tap("BTN_Bet1");
		Program.Tap("BTN_Start");
		// At this tier one tap on Bet1 makes a bet of 1, which costs 10 credits: 5000 - 10 = 4990.
		Assert.Equal("4990", Game.Text("TM_Credit"));

		// Restart keeps the prefs file, so the saved language skips the menu and opens the English
		// table.
		Game.Restart();
		Program.Wait(0.1f);
		Assert.Null(GameObject.Find("GameMenu"));
		Program.Wait(6f);
		Assert.NotNull(GameObject.Find("MaLi_PlayUI_En"));
	}

	[Fact]
	public void PrivacyNoticeShowsUntilAcceptedOnce()
	{
		Game.FirstStart();
		Program.Wait(6f);
		Assert.NotNull(GameObject.Find("PrivacyUI"));
		Program.Tap("BTN_PrivacyOK");
		// Tap runs a frame after the press, and the destroy queue empties at the end of that
		// frame, so the notice is already gone.
		Assert.Null(GameObject.Find("PrivacyUI"));

		Game.Restart();
		Program.Wait(6f);
		Assert.NotNull(GameObject.Find("MaLi_PlayUI"));
		Assert.Null(GameObject.Find("PrivacyUI"));
	}

	[Fact]
	public void TapOnNothingThereDoesNothing()
	{
		Game.Table();
		Assert.Equal("nothing to tap named BTN_Nope\n", Program.Tap("BTN_Nope"));
	}

	[Fact]
	public void BetsStepAndWrapAndBetAllFillsAndClears()
	{
		Game.Table();
		for (int i = 0; i < 9; i++)
			Program.Tap("BTN_Bet3");
		// Nine taps step the bet from 0 to 9 and the tenth wraps it to 0; the bar note is visible
		// while all bets are zero.
		Assert.Equal("9", Game.Text("TM_Bet3"));
		Program.Tap("BTN_Bet3");
		Assert.Equal("0", Game.Text("TM_Bet3"));
		Assert.NotNull(GameObject.Find("TM_BarNote"));

		// BetAll toggles: from all zero it fills every slot to 9 at this tier, and a second tap
		// clears them and brings the note back.
		Program.Tap("BTN_BetAll");
		Assert.All(Enumerable.Range(1, 8), i => Assert.Equal("9", Game.Text("TM_Bet" + i)));
		Assert.Null(GameObject.Find("TM_BarNote"));
		Program.Tap("BTN_BetAll");
		Assert.All(Enumerable.Range(1, 8), i => Assert.Equal("0", Game.Text("TM_Bet" + i)));
		Assert.NotNull(GameObject.Find("TM_BarNote"));
	}

	[Fact]
	public void SpinTakesTheBetAndSavesCreditWithTheWin()
	{
		PlayMaLiGame game = Game.Table();
		Program.Tap("BTN_Bet1");
		Program.Tap("BTN_Start");
		// The bet leaves credit at the tap itself, two frames in and before the reels stop.
		Assert.Equal(4990, MaLiData.MyMaLiMa.Credit);
		Assert.Equal("4990", Game.Text("TM_Credit"));
		Assert.True(Game.Until(() => game.PlayFlow_A == "PA_Play" || game.PlayFlow_A == "PA_Compare", 30f));
		Assert.Equal(MaLiData.AllWinScore.ToString(), Game.Text("TM_WinScore"));
		// The saved figure is the live credit plus the pending win; with no win both are equal.
		Assert.Equal(MaLiData.MyMaLiMa.Credit + MaLiData.AllWinScore, Game.SavedCredit());
	}

	[Fact]
	public void BarSlotStopsThreeAlikeAndShowsTheLineWin()
	{
		Game.Table();
		Program.Tap("BTN_BetAll");
		// Set between BetAll and Start, as in Game.BarWin, to force the bar win.
		MaLiData.NoWinBar_Time = 101;
		Program.Tap("BTN_Start");
		Assert.True(Game.Until(() => GameObject.Find("Bar_WinScore") != null, 10f));
		Program.Wait(0.1f);
		Ani_Roll reels = MaLiData.MaLiMa_Obj.GetComponent<Ani_Roll>();
		// Bet_Roll[0] is a 1-based index into the eight faces of RollPic_A, and all three reels
		// must show that very texture object.
		Texture shown = reels.RollPic_A[MaLiData.Bet_Roll[0] - 1];
		Assert.All(reels.RollPic, reel => Assert.Same(shown, reel.GetComponent<Renderer>().material.mainTexture));
		Assert.Equal("+" + MaLiData.Win_Score, Game.Text("Bar_WinScore"));
		Assert.NotNull(GameObject.Find("MaLiRoll_BarLine"));
	}

	[Fact]
	public void JackpotLineOpensThePopupAndOkClosesIt()
	{
		Game.Table();
		Program.Tap("BTN_BetAll");
		MaLiData.NoWinBar_Time = 101;
		Program.Tap("BTN_Start");
		// Overwritten after Start and before the reels stop, so the popup for win type 8 opens
		// whatever the draw gave.
		MaLiData.Win_Type = 8;
		Assert.True(Game.Until(() => GameObject.Find("MaLi_WinJP_UI") != null, 10f));
		Program.Wait(0.1f);
		Assert.Equal("BAR x3 連線彩金", Game.Text("TM_JpName"));
		Program.Tap("MaLi_WinJp_OK");
		Assert.Null(GameObject.Find("MaLi_WinJP_UI"));
	}

	[Fact]
	public void DoubleUpDoublesOrLosesTheWinOnTheLitSideAndSavesIt()
	{
		PlayMaLiGame game = Game.BarWin();
		int win = MaLiData.AllWinScore;
		Program.Tap("BTN_Big");
		Assert.Equal(MaLiData.MyMaLiMa.Credit + MaLiData.AllWinScore, Game.SavedCredit());
		Assert.True(Game.Until(() => game.PlayFlow_A == "PA_Compare_OK1" || game.PlayFlow_A == "PA_Play", 10f));
		// A double-up leaves the win doubled or zero, e.g. 90 becomes 180 or 0, and only the lamp
		// of the side that came up stays lit.
		bool won = MaLiData.AllWinScore == 2 * win;
		Assert.True(won || MaLiData.AllWinScore == 0);
		Assert.Equal(won, GameObject.Find("Light_Big") != null);
		Assert.Equal(!won, GameObject.Find("Light_Small") != null);
		Assert.Equal(MaLiData.AllWinScore.ToString(), Game.Text("TM_WinScore"));
	}

	[Fact]
	public void StartDuringTheGambleCollectsTheWin()
	{
		PlayMaLiGame game = Game.BarWin();
		int credit = MaLiData.MyMaLiMa.Credit + MaLiData.AllWinScore;
		Program.Tap("BTN_Start");
		Assert.True(Game.Until(() => game.PlayFlow_A == "PA_Play", 30f));
		Assert.Equal(credit, MaLiData.MyMaLiMa.Credit);
		Assert.Equal(credit.ToString(), Game.Text("TM_Credit"));
		Assert.Equal(credit, Game.SavedCredit());
	}

	[Fact]
	public void AutoPlayRepeatsSpinsUntilSwitchedOff()
	{
		PlayMaLiGame game = Game.Table();
		Program.Tap("BTN_Bet1");
		Program.Tap("BTN_AutPlay");
		Assert.True(game.IsAutoPlay);
		Assert.True(Spins(60f) >= 3);
		Program.Tap("BTN_AutPlay");
		Assert.False(game.IsAutoPlay);
		Assert.Equal(0, Spins(30f));
	}

	[Fact]
	public void PayRateShowsAndHidesThePayTable()
	{
		Game.Table();
		Assert.Null(GameObject.Find("PayTableUI"));
		Program.Tap("BTN_PayRate");
		Assert.NotNull(GameObject.Find("PayTableUI"));
		Program.Tap("BTN_PayRate");
		Assert.Null(GameObject.Find("PayTableUI"));
	}

	[Fact]
	public void FreeChipsGiveThreeThousandThroughTheAdAndSaveThem()
	{
		Game.Table();
		Program.Tap("BTN_FreeChips");
		Assert.Contains("Get Free Chips", Game.Text("TM_Text"));
		// The ad stub reports the video as watched at once, so GO grants 3000 (5000 + 3000 = 8000)
		// and saves it within a frame.
		Program.Tap("AllMessage_GO");
		Program.Wait(0.1f);
		Assert.Equal("8000", Game.Text("TM_Credit"));
		Assert.Equal(8000, Game.SavedCredit());
		Program.Tap("AllMessage_OK");
		Assert.Null(GameObject.Find("MaLi_MessageBoxUI"));
	}

	[Fact]
	public void ShortCreditOffersFreeChipsInsteadOfSpinning()
	{
		PlayMaLiGame game = Game.Table();
		// Credit 5 is below the 10 that a bet of 1 costs, so Start opens the message and leaves
		// both the credit and the flow as they were.
		MaLiData.MyMaLiMa.Credit = 5;
		Program.Tap("BTN_Bet1");
		Program.Tap("BTN_Start");
		Assert.Contains("Insufficient chips", Game.Text("TM_Text"));
		Assert.Equal(5, MaLiData.MyMaLiMa.Credit);
		Assert.Equal("PA_Play", game.PlayFlow_A);
	}

	[Fact]
	public void ExitAsksThenSaysFarewellAndQuits()
	{
		Game.Table();
		Program.Tap("BTN_Exit");
		Assert.Equal("Exit Game ?", Game.Text("TM_Text"));
		Program.Tap("AllMessage_NO");
		Assert.Null(GameObject.Find("MaLi_MessageBoxUI"));
		Program.Tap("BTN_Exit");
		Program.Tap("AllMessage_GO");
		Program.Wait(0.1f);
		Assert.Equal("Thank you for playing!!", Game.Text("TM_Text"));
		// The farewell waits for OK; only that tap calls Application.Quit, which Tap then reports.
		Assert.False(Host.QuitCalled);
		Assert.Equal("the game has quit\n", Program.Tap("AllMessage_OK"));
	}

	[Fact]
	public void BuyPointOpensTheCoinShopPlaceholder()
	{
		Game.Table();
		Program.Tap("BTN_BuyPoint");
		Assert.NotNull(GameObject.Find("BuyQcoinBG"));
		Assert.Equal(5000, MaLiData.MyMaLiMa.Credit);
	}

	[Fact]
	public void SavedCreditIsRestoredAndSetsTheTier()
	{
		// Two million credit selects a higher tier: max bet 4800, a jackpot display of 1000000,
		// and BetAll putting 60 on each of the eight slots.
		Game.Table(2000000);
		Assert.Equal("2000000", Game.Text("TM_Credit"));
		Assert.Equal(4800, MaLiData.MaLiSData.CO_BetMax);
		Assert.Equal("1000000", Game.Text("TM_JP"));
		Program.Tap("BTN_BetAll");
		Assert.Equal("60", Game.Text("TM_Bet1"));
	}

	[Fact]
	public void SavedCreditBelow720StartsOverAt5000()
	{
		// A saved 700 is under the floor, so the game starts over at 5000 and writes that back to
		// the prefs.
		Game.Table(700);
		Assert.Equal("5000", Game.Text("TM_Credit"));
		Assert.Equal(5000, Game.SavedCredit());
	}

	[Fact]
	public void PrizeNewsSlidesInHoldsAndCloses()
	{
		Game.Table();
		// The queued line is taken off the list and shown within a second, with the panel at y =
		// 565. It then closes on its own within four more seconds and resets the switch to 0.
		MaLiData.PrixNews_List.Add("Player 7 won 50000");
		Program.Wait(1f);
		Assert.Equal("Player 7 won 50000", Game.Text("TM_Note1"));
		Assert.Equal(565f, GameObject.Find("MaLi_PrixNewsUI").transform.position.y);
		Assert.Empty(MaLiData.PrixNews_List);
		Program.Wait(4f);
		Assert.Null(GameObject.Find("MaLi_PrixNewsUI"));
		Assert.Equal(0, MaLiData.PrixNews_List_sw);
	}

	[Fact]
	public void JackpotCounterStepsTowardARaisedTarget()
	{
		Game.Table();
		// The jackpot counter starts from 200000, so the raised target is 202345. After 6 frames
		// it is already within 44 of the target but not on it, and two seconds later it shows the
		// target exactly.
		MaLiData.GameJP += 2345;
		Program.Wait(0.1f);
		Assert.InRange(MaLiData.MaLiSData.All_Jackpot, 202301, 202344);
		Program.Wait(2f);
		Assert.Equal("202345", Game.Text("TM_JP"));
	}

	// Counts the spins in that many seconds: each takes the bet of 10 from credit.
	static int Spins(float seconds)
	{
		int spins = 0;
		int credit = MaLiData.MyMaLiMa.Credit;
		Game.Until(() =>
		{
			// Polls once per frame: a credit drop of exactly 10 since the last poll counts as one
			// spin, so a frame in which a win is also paid counts none.
			spins += MaLiData.MyMaLiMa.Credit == credit - 10 ? 1 : 0;
			credit = MaLiData.MyMaLiMa.Credit;
			return false;
		}, seconds);
		return spins;
	}
}
