/*
 * Tests MaLiData's lamp payouts, train draws, big-lamp rates, bar slot and double-up compare
 * through its static members. Each test writes input fields directly, calls one MaLiData method,
 * then reads the result fields it sets. The random outcomes are checked by looping many draws,
 * asserting a property on every outcome or a hit count within a range.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
	/// <summary>
	/// Eight bets, one per betting slot, so each lamp type pays a distinct multiple.
	/// </summary>
	static readonly int[] Bets = { 1, 2, 3, 4, 5, 6, 7, 8 };

	public RuleTests()
	{
		// xUnit builds a new instance for every test case, so shared static state is reset and
		// solo data reloaded before each.
		Game.Restart();
		MaLiData.Get_MaLiSolo_SData();
	}

	[Theory]
	[InlineData(2, 2, 0)]     // small apple: x2
	[InlineData(1, 5, 0)]     // big apple: x5
	[InlineData(9, 30, 0)]    // big type 2: Rate1[1] = 15
	[InlineData(4, 200, 0)]   // big type 5: Rate2[2] = 40
	[InlineData(23, 800, 0)]  // small BAR: x100
	[InlineData(0, 4000, 0)]  // big BAR: x500
	[InlineData(6, 0, 2)]     // once more, second half of the bets
	[InlineData(18, 0, 1)]    // once more, first half of the bets
	public void WinScorePaysByLampTypeAndOdds(int lamp, int score, int onceMore)
	{
		MaLiData.R_LightNum = lamp;
		MaLiData.R_Rate1 = 1;
		MaLiData.R_Rate2 = 2;
		Assert.Equal(onceMore, MaLiData.GetWinScore(Bets));
		Assert.Equal(score, MaLiData.R_WinScore);
	}

	[Fact]
	public void TrainScoresAllFiveLampsButGrantsNoOnceMoreBehindTheHead()
	{
		MaLiData.IsTrainLight = true;
		MaLiData.R_LightNum = 8;
		MaLiData.R_LightNum5 = new[] { 8, 7, 6, 5, 4 };
		MaLiData.R_Rate2 = 2;
		Assert.Equal(0, MaLiData.GetWinScore(Bets));
		// The expected total is 4 + 5 + 0 + 10 + 200 = 219.
		Assert.Equal(2 * 2 + 1 * 5 + 0 + 5 * 2 + 5 * 40, MaLiData.R_WinScore);
	}

	[Fact]
	public void LightNumFindsALampOfThatTypeAndSize()
	{
		Assert.Equal(12, MaLiData.get_LightNum(7, 7));
		Assert.Equal(11, MaLiData.get_LightNum(7, 0));
		Assert.Equal(2, MaLiData.get_LightNum(9, 0));
	}

	[Fact]
	public void TrainFillsFiveConsecutiveLampsBackwards()
	{
		// Draws up to 50 times, zeroing the counter before each, until a train comes up.
		for (int i = 0; i < 50 && !MaLiData.IsTrainLight; i++)
		{
			MaLiData.TrainLight_Cnt = 0;
			MaLiData.Get_OpenData();
		}
		int[] lamps = MaLiData.R_LightNum5;
		Assert.True(MaLiData.IsTrainLight);
		// Wraps past lamp 0, so a head of 2 gives 2, 1, 0, 23, 22.
		Assert.Equal(Enumerable.Range(0, 5).Select(k => (lamps[0] - k + 24) % 24), lamps);
		Assert.InRange(MaLiData.TrainLight_Cnt, 25, 59);
		Assert.Equal(MaLiData.TrainLight_Cnt, PlayerPrefs.GetInt("TrainLight_Cnt"));
	}

	[Fact]
	public void BigSevenSixAndFiveLampsComeUpAtTheirRates()
	{
		// Lamps 12, 16 and 4: 2% from the any-lamp draw, 6% from the top ten rolls.
		int[] big = { MaLiData.get_LightNum(7, 7), MaLiData.get_LightNum(6, 6), MaLiData.get_LightNum(5, 5) };
		int hits = 0;
		for (int i = 0; i < 2000; i++)
		{
			// Set high before each draw, unlike the train test, which zeroes it.
			MaLiData.TrainLight_Cnt = 100;
			if (big.Contains(MaLiData.Get_OpenData()))
				hits++;
		}
		// At 8% of 2000 draws about 160 hits are expected.
		Assert.InRange(hits, 100, 220);
	}

	[Fact]
	public void BarSlotForcesAWinAfterMoreThanAHundredLosses()
	{
		MaLiData.NoWinBar_Time = 101;
		MaLiData.GetSoloLaBarResult(720);
		Assert.InRange(MaLiData.Win_Type, 1, 3);
		Assert.All(MaLiData.Bet_Roll, reel => Assert.Equal(MaLiData.Win_Type, reel));
		// A type whose Bar_WinRate is 20 would expect 14400 here.
		Assert.Equal(720 * MaLiData.Bar_WinRate[MaLiData.Win_Type], MaLiData.Win_Score);
		Assert.Equal(0, MaLiData.NoWinBar_Time);
	}

	[Fact]
	public void BarSlotLossNeverShowsThreeEqualReels()
	{
		for (int i = 0; i < 500; i++)
		{
			MaLiData.GetSoloLaBarResult(10);
			if (MaLiData.Win_Type == 0)
				Assert.False(MaLiData.Bet_Roll.Distinct().Count() == 1);
		}
	}

	[Fact]
	public void BarJackpotShareAtTheTopTierDoesNotOverflow()
	{
		MaLiData.MaLiSData.CO_BetMax = 7920;
		MaLiData.GameJP = 2000000;
		while (MaLiData.Win_Type != 8)
			MaLiData.GetSoloLaBarResult(7920);
		// 792000 plus the jackpot gives 2792000.
		Assert.Equal(7920 * 100 + 2000000, MaLiData.Win_Score);
	}

	[Theory]
	[InlineData(false, 1)]
	[InlineData(true, 1)]
	[InlineData(false, 2)]
	[InlineData(true, 2)]
	public void DoubleUpDoublesOrClearsAndTheLightsEndOnTheSideThatCameUp(bool bigLitAtChoice, int bigSmall)
	{
		for (int i = 0; i < 20; i++)
		{
			MaLiData.AllWinScore = 100;
			MaLiData.Start_Compare_sw = bigLitAtChoice;
			MaLiData.GetSoloCompare(bigSmall);
			bool won = MaLiData.AllWinScore == 200;
			Assert.True(won || MaLiData.AllWinScore == 0);
			// 12 fast steps, then Run_Compare2 slow ones; each step swaps the lit side.
			bool bigLitAtEnd = bigLitAtChoice ^ ((MaLiData.Run_Compare1 + MaLiData.Run_Compare2) % 2 == 1);
			Assert.Equal(won == (bigSmall == 1), bigLitAtEnd);
		}
	}
}
