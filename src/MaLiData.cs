/*
 * Holds the game's shared static state and computes the results of a solo round. GetSoloGameResult
 * checks credit, picks the lit lamp on a 24-lamp ring through Get_OpenData and tells Ani_Roll to
 * stop. GetWinScore pays the lit lamps from the F_Type_A and F_Type_B tables.
 * Get_SoloJackPot_Result fills Win_Type, Win_Score and Bet_Roll for the reels. GetSoloCompare
 * plays a big-or-small double-up on AllWinScore. Get_MaLiSolo_SData must run first, because the
 * jackpot shares divide by CO_BetMax. Counters and credit are saved in PlayerPrefs.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class MaLiData : MonoBehaviour
{
	[NonSerialized]
	public static int LanguageMode;
	[NonSerialized]
	public static int NeedAutoLogOut;
	[NonSerialized]
	public static int MaLi_WinJP_UI_sw;
	[NonSerialized]
	public static int PrixNews_List_sw;
	[NonSerialized]
	public static GameObject MaLiMa_Obj;
	[NonSerialized]
	public static PlayMaLiGame JS_MaLiMa;
	[NonSerialized]
	public static string GameServer_IP1 = "192.168.10.94";
	[NonSerialized]
	public static int GameServerPort1 = 30741;
	[NonSerialized]
	public static UnityScript.Lang.Array PrixNews_List = new UnityScript.Lang.Array();
	[NonSerialized]
	public static bool ReMaLiMa_Sw;
	[NonSerialized]
	public static MaLiMa_Struct[] MaLiMa;
	[NonSerialized]
	public static GameObject OpenUI;
	[NonSerialized]
	public static int EXITMaLi_sw;
	[NonSerialized]
	public static int EXITMaLi_Act;
	[NonSerialized]
	public static MaLi_Member MaLiMbr = new MaLi_Member();
	[NonSerialized]
	public static MaLi_ServerData_Struct MaLiSData = new MaLi_ServerData_Struct();
	[NonSerialized]
	public static MaLiMa_Struct MyMaLiMa = new MaLiMa_Struct();
	[NonSerialized]
	public static int F_MaNum = 1;
	[NonSerialized]
	public static int Ma_Num = 1;
	[NonSerialized]
	public static int Ma_Credit = 100000;
	[NonSerialized]
	public static int GameJP = 100000;
	[NonSerialized]
	public static int GameJP_777 = 10000;
	[NonSerialized]
	public static int GameJP_Start = 10000;
	[NonSerialized]
	public static bool IsTrainLight;
	/// <summary>
	/// Main type of each of the 24 lamps, read by lamp index. Types 1..8 are paid in GetWinScore; 9
	/// and 10 set R_OnceMore there.
	/// </summary>
	[NonSerialized]
	public static int[] F_Type_A = new int[]
	{
		8,
		1,
		1,
		3,
		5,
		5,
		9,
		1,
		2,
		2,
		4,
		7,
		7,
		1,
		3,
		3,
		6,
		6,
		10,
		1,
		4,
		2,
		4,
		8
	};
	/// <summary>
	/// Second type of each lamp, with the same index. 0 marks a small lamp paying twice its bet; a
	/// nonzero value marks a big lamp paying the higher rate in GetWinScore.
	/// </summary>
	[NonSerialized]
	public static int[] F_Type_B = new int[]
	{
		8,
		1,
		0,
		3,
		5,
		0,
		9,
		1,
		0,
		2,
		4,
		0,
		7,
		1,
		0,
		3,
		6,
		0,
		10,
		1,
		0,
		2,
		4,
		0
	};
	[NonSerialized]
	public static int[] F_Type_S = new int[]
	{
		0,
		0,
		1,
		0,
		0,
		5,
		9,
		0,
		2,
		0,
		0,
		7,
		0,
		0,
		3,
		0,
		0,
		6,
		10,
		0,
		4,
		0,
		0,
		8
	};
	/// <summary>
	/// Multipliers for big lamps of types 2 to 4, chosen each round by R_Rate1 (0..2).
	/// </summary>
	[NonSerialized]
	public static int[] Rate1 = new int[]
	{
		10,
		15,
		20
	};
	/// <summary>
	/// Multipliers for big lamps of types 5 to 7, chosen each round by R_Rate2 (0..2).
	/// </summary>
	[NonSerialized]
	public static int[] Rate2 = new int[]
	{
		20,
		30,
		40
	};
	[NonSerialized]
	public static int HoldMaNum;
	[NonSerialized]
	public static int HoldTime;
	[NonSerialized]
	public static int HitMaNum;
	[NonSerialized]
	public static bool NeedColseTipBox;
	[NonSerialized]
	public static int NowIsMessageTip;
	[NonSerialized]
	public static int MyCompare_sw;
	[NonSerialized]
	public static int MyCompare;
	[NonSerialized]
	public static int R_Compare;
	[NonSerialized]
	public static int[] R_LightNum5 = new int[5];
	[NonSerialized]
	public static int[] R_Type = new int[5];
	[NonSerialized]
	public static int[] R_Rate = new int[5];
	[NonSerialized]
	public static int Run_Compare1;
	[NonSerialized]
	public static int Run_Compare2;
	[NonSerialized]
	public static int AllWinScore;
	[NonSerialized]
	public static int R_Rate1 = 1;
	[NonSerialized]
	public static int R_Rate2 = 1;
	[NonSerialized]
	public static int IsAllJP;
	[NonSerialized]
	public static int IsAllJP777;
	[NonSerialized]
	public static int IsAllJPStar;
	/// <summary>
	/// Symbol per reel, 1..8; Ani_Roll subtracts one to pick the texture.
	/// </summary>
	[NonSerialized]
	public static int[] Bet_Roll = new int[]
	{
		1,
		2,
		3
	};
	/// <summary>
	/// Payout as a multiple of the bet, indexed by Win_Type; index 0 is the no-win case.
	/// </summary>
	[NonSerialized]
	public static int[] Bar_WinRate = new int[]
	{
		0,
		2,
		3,
		5,
		10,
		15,
		30,
		50,
		100
	};
	/// <summary>
	/// Cumulative thresholds out of 200. The first entry above the roll gives Win_Type as its index
	/// plus one; for example, a roll of 140 falls below 150 and gives type 2.
	/// </summary>
	[NonSerialized]
	public static int[] Bar_Rate = new int[]
	{
		130,
		150,
		165,
		175,
		185,
		196,
		198,
		200
	};
	[NonSerialized]
	public static int R_Start_Ok;
	[NonSerialized]
	public static int R_WinScore;
	[NonSerialized]
	public static int R_LightNum;
	[NonSerialized]
	public static int R_OnceMore;
	[NonSerialized]
	public static int IsOnceMore_Add;
	[NonSerialized]
	public static GameObject WinJp_UI;
	/// <summary>
	/// Regular draws left before a train of five lamps is forced; saved in PlayerPrefs.
	/// </summary>
	[NonSerialized]
	public static int TrainLight_Cnt = 2;
	[NonSerialized]
	public static int[] Rate_A = new int[0];
	[NonSerialized]
	public static bool Start_Compare_sw;
	[NonSerialized]
	public static bool Light_Compare_sw;
	[NonSerialized]
	public static int BetMode = 0;
	[NonSerialized]
	public static int Win_Score = 0;
	[NonSerialized]
	public static int Win_Type = 0;
	[NonSerialized]
	public static int Win_Rate = 0;
	[NonSerialized]
	public static int BarRecTime;
	/// <summary>
	/// Number of losing bar rolls in a row; once it exceeds 100, the next roll is a forced win.
	/// </summary>
	[NonSerialized]
	public static int NoWinBar_Time;
	[NonSerialized]
	public static int Compare_Lv;
	[NonSerialized]
	public static int r_time;
	public static void GetSoloLaBarResult(int bet)
	{
		// Only Win_Type is cleared here, so on a loss Win_Score keeps its old value unless
		// Get_SoloJackPot_Result cleared it first.
		MaLiData.Win_Type = 0;
		// Range(0, 200) gives 0..199, always below the last threshold of 200, so the loop below
		// always finds a type.
		int num = UnityEngine.Random.Range(0, 200);
		// A win happens on a 2 in 100 chance, or is forced after more than 100 losses in a row.
		if (UnityEngine.Random.Range(0, 100) < 2 || MaLiData.NoWinBar_Time > 100)
		{
			UnityEngine.Debug.Log("aa=" + num);
			if (MaLiData.NoWinBar_Time > 100)
			{
				// The forced win rolls below 165, so it can only land on types 1 to 3.
				num = UnityEngine.Random.Range(0, 165);
			}
			int i = 0;
			while (i < 8)
			{
				if (MaLiData.Bar_Rate[i] > num)
				{
					MaLiData.Win_Type = i + 1;
					for (int j = 0; j < 3; j++)
					{
						MaLiData.Bet_Roll[j] = MaLiData.Win_Type;
					}
					// The jackpot share is scaled by bet / CO_BetMax. With a bet of 720 and the
					// max of 720, the whole pool is added. The multiplication comes before the
					// division so small bets do not truncate to zero, and is done in long so that
					// large pools at high bets do not overflow.
					MaLiData.Win_Score = bet * MaLiData.Bar_WinRate[MaLiData.Win_Type];
					if (MaLiData.Win_Type == 6)
					{
						// CO_BetMax is 0 until Get_MaLiSolo_SData sets it, so that call must come
						// before any jackpot type is drawn.
						MaLiData.Win_Score += (int)((long)MaLiData.GameJP_Start * bet / MaLiData.MaLiSData.CO_BetMax);
					}
					if (MaLiData.Win_Type == 7)
					{
						MaLiData.Win_Score += (int)((long)MaLiData.GameJP_777 * bet / MaLiData.MaLiSData.CO_BetMax);
					}
					if (MaLiData.Win_Type == 8)
					{
						MaLiData.Win_Score += (int)((long)MaLiData.GameJP * bet / MaLiData.MaLiSData.CO_BetMax);
					}
					UnityEngine.Debug.Log("Roll_WinScore:" + MaLiData.Win_Score + " bet:" + bet);
					MaLiData.NoWinBar_Time = 0;
					break;
				}
				else
				{
					i++;
				}
			}
		}
		else
		{
			// A loss shows random symbols 1..8 on each reel. The check below rerolls the third
			// reel until it differs, so a loss never shows three alike.
			MaLiData.NoWinBar_Time++;
			for (int k = 0; k < 3; k++)
			{
				MaLiData.Bet_Roll[k] = UnityEngine.Random.Range(1, 9);
			}
			if (MaLiData.Bet_Roll[0] == MaLiData.Bet_Roll[1] && MaLiData.Bet_Roll[1] == MaLiData.Bet_Roll[2])
			{
				do
				{
					num = UnityEngine.Random.Range(1, 9);
				}
				while (num == MaLiData.Bet_Roll[2]);
				MaLiData.Bet_Roll[2] = num;
			}
		}
	}
	public static void LoadGame()
	{
		// Mode 0 loads MaLi_PlayUI; any other mode loads the _En variant.
		if (MaLiData.LanguageMode == 0)
		{
			UnityEngine.Object.Instantiate(Resources.Load("MaLi/Prefabs/MaLi_PlayUI"));
		}
		else
		{
			UnityEngine.Object.Instantiate(Resources.Load("MaLi/Prefabs/MaLi_PlayUI_En"));
		}
	}
	public static void Proc_Compare(int IsWin)
	{
		// Without Start_Compare_sw, a win gives R_Compare 1 when MyCompare is 1 and 2 otherwise,
		// and a loss gives the opposite. Start_Compare_sw swaps both outcomes. A score of 0 counts
		// as a loss.
		if (IsWin > 0)
		{
			if (MaLiData.Start_Compare_sw)
			{
				if (MaLiData.MyCompare == 1)
				{
					MaLiData.R_Compare = 2;
				}
				else
				{
					MaLiData.R_Compare = 1;
				}
			}
			else
			{
				if (MaLiData.MyCompare == 1)
				{
					MaLiData.R_Compare = 1;
				}
				else
				{
					MaLiData.R_Compare = 2;
				}
			}
		}
		else
		{
			if (MaLiData.Start_Compare_sw)
			{
				if (MaLiData.MyCompare == 1)
				{
					MaLiData.R_Compare = 1;
				}
				else
				{
					MaLiData.R_Compare = 2;
				}
			}
			else
			{
				if (MaLiData.MyCompare == 1)
				{
					MaLiData.R_Compare = 2;
				}
				else
				{
					MaLiData.R_Compare = 1;
				}
			}
		}
		// R_Compare is 1 or 2, so Run_Compare2 ends as 5 or 6.
		MaLiData.Run_Compare2 = 4 + MaLiData.R_Compare;
	}
	public static void GetSoloCompare(int bigSmall)
	{
		// Chance in percent of winning at each Compare_Lv; the level must stay within 0..10.
		int[] winChance = new int[]
		{
			55,
			40,
			30,
			45,
			30,
			40,
			30,
			20,
			30,
			20,
			10
		};
		MaLiData.MyCompare = bigSmall;
		int win_Score = MaLiData.AllWinScore;
		// Range(0, 100) gives 0..99, so at level 0 the pick wins on rolls 0..54, 55 in 100.
		if (winChance[MaLiData.Compare_Lv] > UnityEngine.Random.Range(0, 100))
		{
			MaLiData.R_Compare = bigSmall;
		}
		else
		{
			// The sign flip marks a loss, both for the branch below and for Proc_Compare.
			win_Score *= -1;
			if (bigSmall == 1)
			{
				MaLiData.R_Compare = 2;
			}
			else
			{
				MaLiData.R_Compare = 1;
			}
		}
		UnityEngine.Debug.Log("MyCompare=" + MaLiData.MyCompare + ",R_Compare=" + MaLiData.R_Compare);
		// Proc_Compare, called below, sets R_Compare and Run_Compare2 again from the sign of
		// win_Score, so these values are replaced.
		MaLiData.Run_Compare2 = 4 + MaLiData.R_Compare - 1;
		MaLiData.Run_Compare1 = 12;
		// A win doubles the pot, for example 200 becomes 400; a loss clears it.
		if (win_Score > 0)
		{
			MaLiData.AllWinScore += win_Score;
		}
		else
		{
			MaLiData.AllWinScore = 0;
		}
		// The saved credit is the base credit plus the current pot.
		PlayerPrefs.SetInt("MyMaLiMa_Credit", MaLiData.MyMaLiMa.Credit + MaLiData.AllWinScore);
		PlayerPrefs.Save();
		MaLiData.Proc_Compare(win_Score);
		MaLiData.MyCompare_sw = 1;
	}
	public static int get_LightNum(int type_a, int type_b)
	{
		// The search starts at a random lamp and wraps around, so when several lamps match, it
		// returns the first match after that start. Types (1,1) match four lamps, while (7,7)
		// matches only lamp 12. If nothing matches, lamp 2 is returned.
		int i = UnityEngine.Random.Range(0, 24);
		for (int j = 0; j < 24; j++)
		{
			if (MaLiData.F_Type_A[i] == type_a && MaLiData.F_Type_B[i] == type_b)
			{
				return i;
			}
			i++;
			if (i == 24)
			{
				i = 0;
			}
		}
		return 2;
	}
	public static int Get_OpenData()
	{
		int num = 0;
		MaLiData.IsTrainLight = false;
		for (num = 0; num < 5; num++)
		{
			MaLiData.R_LightNum5[num] = 0;
		}
		// The draw is 0..499. 0 lights the lamp whose types are both 8 (1 in 500), 1 to 4 the
		// small type-8 lamp, 5 to 9 a train, and the rest go to the regular draw below.
		int num2 = UnityEngine.Random.Range(0, 500);
		int result;
		if (num2 == 0)
		{
			result = MaLiData.get_LightNum(8, 8);
		}
		else
		{
			if (num2 < 5)
			{
				result = MaLiData.get_LightNum(8, 0);
			}
			else
			{
				// A train is also forced once TrainLight_Cnt has run down to 0.
				if (num2 < 10 || MaLiData.TrainLight_Cnt <= 0)
				{
					int num3 = MaLiData.get_LightNum(UnityEngine.Random.Range(1, 7), 0);
					MaLiData.IsTrainLight = true;
					// The train covers five lamps counting backward from the start and wrapping
					// from 0 to 23; a start at 1 gives 1, 0, 23, 22, 21.
					for (num = 0; num < 5; num++)
					{
						MaLiData.R_LightNum5[num] = num3;
						num3--;
						if (num3 < 0)
						{
							num3 = 23;
						}
					}
					MaLiData.TrainLight_Cnt = UnityEngine.Random.Range(25, 60);
					PlayerPrefs.SetInt("TrainLight_Cnt", MaLiData.TrainLight_Cnt);
					PlayerPrefs.Save();
					result = MaLiData.R_LightNum5[0];
				}
				else
				{
					MaLiData.TrainLight_Cnt--;
					PlayerPrefs.SetInt("TrainLight_Cnt", MaLiData.TrainLight_Cnt);
					PlayerPrefs.Save();
					int num4 = UnityEngine.Random.Range(0, 100);
					MaLiData.r_time++;
					UnityEngine.Debug.Log("BAR Rate_" + MaLiData.r_time + ":" + num4);
					if (num4 < 15)
					{
						// Range(1, 23) picks any lamp from 1 to 22 whatever its type. This is the
						// only branch that can land on lamps 6 and 18, the types 9 and 10.
						result = UnityEngine.Random.Range(1, 23);
					}
					else
					{
						if (num4 < 90)
						{
							// Range(1, 7) picks a small lamp of type 1 to 6.
							result = MaLiData.get_LightNum(UnityEngine.Random.Range(1, 7), 0);
						}
						else
						{
							// The top ten rolls pick the big lamps: 1 in 100 the big 7, 2 the big 6, 3 the big 5.
							num4 -= 90;
							if (num4 < 1)
							{
								result = MaLiData.get_LightNum(7, 7);
							}
							else
							{
								if (num4 >= 1 && num4 < 3)
								{
									result = MaLiData.get_LightNum(6, 6);
								}
								else
								{
									if (num4 >= 3 && num4 < 6)
									{
										result = MaLiData.get_LightNum(5, 5);
									}
									else
									{
										// The remaining 4 rolls in 100 give a big lamp of type 1
										// to 4.
										int num5 = UnityEngine.Random.Range(1, 5);
										result = MaLiData.get_LightNum(num5, num5);
									}
								}
							}
						}
					}
				}
			}
		}
		return result;
	}
	public static bool GetSoloGameResult(int bet, bool Isoncemore)
	{
		// The double-up level restarts at 0 every round.
		MaLiData.Compare_Lv = 0;
		// After a free-game lamp, the next round's bet counts as 0, so the credit check below
		// passes.
		if (MaLiData.R_OnceMore > 0)
		{
			bet = 0;
			MaLiData.R_OnceMore = 0;
		}
		bool result;
		if (MaLiData.Ma_Credit >= bet)
		{
			MaLiData.R_LightNum = MaLiData.Get_OpenData();
			int num = MaLiData.F_Type_A[MaLiData.R_LightNum];
			// In a free game, a type 9 or 10 lamp moves on to the next lamp: 6 becomes 7 and 18
			// becomes 19, both type 1, so free games do not chain.
			if (Isoncemore && (num == 9 || num == 10))
			{
				MaLiData.R_LightNum++;
			}
			MaLiData.R_Rate1 = UnityEngine.Random.Range(0, 3);
			MaLiData.R_Rate2 = UnityEngine.Random.Range(0, 3);
			// R_WinScore must be cleared here because GetWinScore only adds to it.
			MaLiData.R_WinScore = 0;
			MaLiData.R_Start_Ok = 1;
			// Tells Ani_Roll to start counting its reels down to a stop.
			Ani_Roll.CheckRollStop_sw = true;
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}
	public static void Get_SoloJackPot_Result(int bet)
	{
		// Clears every result field before the draw, so a losing roll leaves Win_Score at 0 and
		// the reels filled by GetSoloLaBarResult.
		MaLiData.IsAllJP = 0;
		MaLiData.IsAllJP777 = 0;
		MaLiData.IsAllJPStar = 0;
		MaLiData.BetMode = 0;
		MaLiData.Win_Score = 0;
		MaLiData.Win_Type = 0;
		MaLiData.Win_Rate = 0;
		MaLiData.Bet_Roll[0] = 0;
		MaLiData.Bet_Roll[1] = 0;
		MaLiData.Bet_Roll[2] = 0;
		MaLiData.GetSoloLaBarResult(bet);
	}
	public static void Get_MaLiSolo_SData()
	{
		MaLiData.MaLiSData.All_Jackpot = 200000;
		MaLiData.MaLiSData.All_Jp777 = 100000;
		MaLiData.MaLiSData.All_JpStar = 50000;
		MaLiData.GameJP = MaLiData.MaLiSData.All_Jackpot;
		MaLiData.GameJP_777 = MaLiData.MaLiSData.All_Jp777;
		MaLiData.GameJP_Start = MaLiData.MaLiSData.All_JpStar;
		MaLiData.MaLiSData.CO_MachineCnt = 1;
		MaLiData.MaLiMa = new MaLiMa_Struct[MaLiData.MaLiSData.CO_MachineCnt];
		// CO_BetMax of 720 is the divisor for the jackpot shares in GetSoloLaBarResult.
		MaLiData.MaLiSData.CO_BetMax = 720;
		MaLiData.MaLiSData.CO_BetMin = 10;
		MaLiData.MaLiSData.CO_OneBet = 10;
		MaLiData.MaLiSData.CO_HoldCoin = 0;
		MaLiData.MaLiSData.CO_OpenMaCnt = 1;
		MaLiData.MaLiSData.CO_HoldTime = 0;
		MaLiData.MaLiSData.JP_BetMax = 0;
		MaLiData.MaLiSData.JP_BetMin = 0;
		MaLiData.MaLiSData.JP_OneBet = 0;
	}
	public static int GetWinScore(int[] Bet)
	{
		// Bet needs at least eight entries, one per paying type: type n reads Bet[n - 1].
		int num = 0;
		int num2 = MaLiData.R_LightNum;
		for (int i = 0; i < 5; i++)
		{
			num = 0;
			// Without a train only the first lamp is paid; with a train all five lamps are paid
			// and summed.
			if (i > 0 && !MaLiData.IsTrainLight)
			{
				break;
			}
			if (i > 0)
			{
				num2 = MaLiData.R_LightNum5[i];
			}
			int num3 = MaLiData.F_Type_A[num2];
			int num4 = MaLiData.F_Type_B[num2];
			switch (num3)
			{
			case 1:
			{
				if (num4 != 0)
				{
					num = Bet[0] * 5;
					break;
				}
				num = Bet[0] * 2;
				break;
			}
			case 2:
			{
				if (num4 != 0)
				{
					num = Bet[1] * MaLiData.Rate1[MaLiData.R_Rate1];
					break;
				}
				num = Bet[1] * 2;
				break;
			}
			case 3:
			{
				if (num4 != 0)
				{
					num = Bet[2] * MaLiData.Rate1[MaLiData.R_Rate1];
					break;
				}
				num = Bet[2] * 2;
				break;
			}
			case 4:
			{
				if (num4 != 0)
				{
					num = Bet[3] * MaLiData.Rate1[MaLiData.R_Rate1];
					break;
				}
				num = Bet[3] * 2;
				break;
			}
			case 5:
			{
				if (num4 != 0)
				{
					num = Bet[4] * MaLiData.Rate2[MaLiData.R_Rate2];
					break;
				}
				num = Bet[4] * 2;
				break;
			}
			case 6:
			{
				if (num4 != 0)
				{
					num = Bet[5] * MaLiData.Rate2[MaLiData.R_Rate2];
					break;
				}
				num = Bet[5] * 2;
				break;
			}
			case 7:
			{
				// For example, lamp 12 (types 7 and 7) with Bet[6] = 10 and R_Rate2 = 1 pays 10 ×
				// 30 = 300, while a small type-7 lamp would pay 20.
				if (num4 != 0)
				{
					num = Bet[6] * MaLiData.Rate2[MaLiData.R_Rate2];
					break;
				}
				num = Bet[6] * 2;
				break;
			}
			case 8:
			{
				if (num4 != 0)
				{
					num = Bet[7] * 500;
					break;
				}
				num = Bet[7] * 100;
				break;
			}
			case 9:
			{
				if (i == 0)
				{
					// Only the first lamp sets the free-game flag: 2 for type 9 and 1 for type 10,
					// returned to the caller.
					MaLiData.R_OnceMore = 2;
					break;
				}
				break;
			}
			case 10:
			{
				if (i == 0)
				{
					MaLiData.R_OnceMore = 1;
					break;
				}
				break;
			}
			}
			MaLiData.R_WinScore += num;
			UnityEngine.Debug.Log("R_WinScore_" + i + ":" + MaLiData.R_WinScore);
		}
		// R_OnceMore keeps any value set in an earlier round until GetSoloGameResult clears it.
		return MaLiData.R_OnceMore;
	}
	public static void InitAdMob()
	{
		AdmobAd.Instance().Init("ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID", "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID");
	}
	public static void InitAdMobEx(int offsetX, int offsetY)
	{
		AdmobAd.Instance().Init("ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID", "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID");
		// Uses the same ids as InitAdMob, then loads a smart banner at the bottom with the given
		// offsets. The Top variant below only initialises.
		AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.Bottom, offsetX, offsetY, false);
	}
	public static void InitAdMobEx_Top(int offsetX, int offsetY)
	{
		AdmobAd.Instance().Init("ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID", "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID");
	}
	public virtual void Main()
	{
	}
}
