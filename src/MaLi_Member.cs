/*
 * Plain member record; the constructor's int cast of M_Sn keeps only the low 32 bits of larger
 * values.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public struct MaLi_Member
{
	public int M_Sn;
	public string M_Id;
	public string NikeName;
	public int Lv;
	public int Exp;
	public int SerialNo;
	public int SCoin;
	public int BuyCoin;
	public MaLi_Member(long M_Sn) : this()
	{
		this.M_Sn = (int)M_Sn;
	}
}
