/*
 * Jackpot pools and machine and bet limits, filled by Get_MaLiSolo_SData; CO_BetMax divides the
 * jackpot shares in GetSoloLaBarResult.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public struct MaLi_ServerData_Struct
{
	public int All_Jackpot;
	public int All_Jp777;
	public int All_JpStar;
	public int CO_MachineCnt;
	public int CO_BetMax;
	public int CO_BetMin;
	public int CO_OneBet;
	public int CO_HoldCoin;
	public int CO_OpenMaCnt;
	public int CO_HoldTime;
	public int JP_BetMax;
	public int JP_BetMin;
	public int JP_OneBet;
}
