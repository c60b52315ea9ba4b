/*
 * Plain per-machine record; MaLiData.GetSoloCompare reads Credit from MaLiData.MyMaLiMa to save
 * the credit total.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public struct MaLiMa_Struct
{
	public int CM_No;
	public int CM_Type;
	public string CM_NikeName;
	public int CM_Light_A;
	public int CM_Light_B;
	public int CM_JPA;
	public int CM_JPB;
	public int Hold_Time;
	public int M_Sn;
	public int Credit;
}
