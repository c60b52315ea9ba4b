/*
 * Lets the player set MaLiData.HoldTime with two step buttons and then confirm or cancel,
 * rebuilding the fee note and the time label from HoldTime every frame. ChkMouseButton raycasts
 * from the camera and hands the hit object's name to the held, press or release handler, so a
 * button fires only when it is pressed and released over the same collider. Cancel and confirm
 * report 4 or 5 through MaLiData.EXITMaLi_sw and destroy the dialog.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Ani_HoldMaLiUI : MonoBehaviour
{
	public string HoldTimeStr;
	public int HoldTimeMoney;
	public string HoldNoteStr;
	public TextMesh TM_Note;
	public TextMesh TM_Time;
	public GameObject HoldMa_BTN01;
	public bool IsHoldMa_BTN01;
	public GameObject HoldMa_BTN02;
	public bool IsHoldMa_BTN02;
	public GameObject BTN_HoldNO;
	public GameObject BTN_HoldOK;
	public bool IsBTN_HoldNO;
	public bool IsBTN_HoldOK;
	[NonSerialized]
	public static string hitGameObjectName = string.Empty;
	public Texture2D[] Tx_BTNOK;
	public Texture2D[] Tx_BTNNO;
	[NonSerialized]
	private RaycastHit hit;
	[NonSerialized]
	private Camera mainCamera;
	public Ani_HoldMaLiUI()
	{
		HoldTimeStr = string.Empty;
		HoldNoteStr = string.Empty;
	}

	/// <summary>
	/// With BuyCoin 0, HoldTime starts at 2 and ChkButtonUp never lowers it below 2; otherwise it
	/// starts and floors at 1. Stepping up caps it at 9.
	/// </summary>
	public virtual void Start()
	{
		if (MaLiData.MaLiMbr.BuyCoin == 0)
		{
			MaLiData.HoldTime = 2;
		}
		else
		{
			MaLiData.HoldTime = 1;
		}
	}

	public virtual void Update()
	{
		ChkMouseButton();
		// The fee is CO_HoldCoin times (HoldTime - 1): with CO_HoldCoin 10 and HoldTime 3 it is
		// 20, and HoldTime 1 costs 0.
		HoldTimeMoney = MaLiData.HoldTime - 1;
		HoldTimeMoney = MaLiData.MaLiSData.CO_HoldCoin * HoldTimeMoney;
		int holdTime = MaLiData.HoldTime;
		// HoldTime 1 is labelled 30 minutes and each n from 2 to 9 as n - 1 hours; any other value
		// keeps the previous label.
		if (holdTime == 1)
		{
			HoldTimeStr = "30分";
		}
		else if (holdTime == 2)
		{
			HoldTimeStr = "1小時";
		}
		else if (holdTime == 3)
		{
			HoldTimeStr = "2小時";
		}
		else if (holdTime == 4)
		{
			HoldTimeStr = "3小時";
		}
		else if (holdTime == 5)
		{
			HoldTimeStr = "4小時";
		}
		else if (holdTime == 6)
		{
			HoldTimeStr = "5小時";
		}
		else if (holdTime == 7)
		{
			HoldTimeStr = "6小時";
		}
		else if (holdTime == 8)
		{
			HoldTimeStr = "7小時";
		}
		else if (holdTime == 9)
		{
			HoldTimeStr = "8小時";
		}
		// D4 pads the machine number to four digits, so 7 shows as 0007.
		HoldNoteStr = "保留第" + MaLiData.MyMaLiMa.CM_No.ToString("D4") + "台,費用:" + HoldTimeMoney + "點";
		TM_Note.text = HoldNoteStr;
		TM_Time.text = HoldTimeStr;
	}

	public virtual void ChkMouseButton()
	{
		// The held, pressed and released checks run in that order. A ray that hits nothing calls
		// no handler, so a pressed button stays pressed until a frame whose ray hits another
		// collider.
		if (Input.GetMouseButton(0))
		{
			mainCamera = FindCamera();
			if (Physics.Raycast(mainCamera.ScreenPointToRay(Input.mousePosition), out hit, 1000f))
			{
				hitGameObjectName = hit.collider.gameObject.name;
				ChkButton();
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			mainCamera = FindCamera();
			if (Physics.Raycast(mainCamera.ScreenPointToRay(Input.mousePosition), out hit, 1000f))
			{
				hitGameObjectName = hit.collider.gameObject.name;
				ChkButtonDown();
			}
		}
		if (Input.GetMouseButtonUp(0))
		{
			mainCamera = FindCamera();
			if (Physics.Raycast(mainCamera.ScreenPointToRay(Input.mousePosition), out hit, 1000f))
			{
				hitGameObjectName = hit.collider.gameObject.name;
				ChkButtonUp();
			}
		}
		hitGameObjectName = string.Empty;
	}

	/// <summary>
	/// While the button is held, un-presses any button whose collider is no longer under the
	/// pointer, so releasing over it later does nothing.
	/// </summary>
	public virtual void ChkButton()
	{
		if (hitGameObjectName != "HoldMa_BTN01" && IsHoldMa_BTN01)
		{
			IsHoldMa_BTN01 = false;
			HoldMa_BTN01.GetComponent<Renderer>().enabled = false;
		}
		if (hitGameObjectName != "HoldMa_BTN02" && IsHoldMa_BTN02)
		{
			IsHoldMa_BTN02 = false;
			HoldMa_BTN02.GetComponent<Renderer>().enabled = false;
		}
		if (hitGameObjectName != "BTN_HoldNO" && IsBTN_HoldNO)
		{
			IsBTN_HoldNO = false;
			BTN_HoldNO.GetComponent<Renderer>().material.mainTexture = Tx_BTNNO[0];
		}
		if (hitGameObjectName != "BTN_HoldOK" && IsBTN_HoldOK)
		{
			IsBTN_HoldOK = false;
			BTN_HoldOK.GetComponent<Renderer>().material.mainTexture = Tx_BTNOK[0];
		}
	}

	/// <summary>
	/// Marks a button pressed only on the press frame: the step buttons show their renderer, and
	/// cancel and confirm switch to texture 1.
	/// </summary>
	public virtual void ChkButtonDown()
	{
		if (hitGameObjectName == "HoldMa_BTN01" && !IsHoldMa_BTN01)
		{
			IsHoldMa_BTN01 = true;
			HoldMa_BTN01.GetComponent<Renderer>().enabled = true;
		}
		if (hitGameObjectName == "HoldMa_BTN02" && !IsHoldMa_BTN02)
		{
			IsHoldMa_BTN02 = true;
			HoldMa_BTN02.GetComponent<Renderer>().enabled = true;
		}
		if (hitGameObjectName == "BTN_HoldNO" && !IsBTN_HoldNO)
		{
			IsBTN_HoldNO = true;
			BTN_HoldNO.GetComponent<Renderer>().material.mainTexture = Tx_BTNNO[1];
		}
		if (hitGameObjectName == "BTN_HoldOK" && !IsBTN_HoldOK)
		{
			IsBTN_HoldOK = true;
			BTN_HoldOK.GetComponent<Renderer>().material.mainTexture = Tx_BTNOK[1];
		}
	}

	public virtual void ChkButtonUp()
	{
		if (hitGameObjectName == "HoldMa_BTN01" && IsHoldMa_BTN01)
		{
			IsHoldMa_BTN01 = false;
			HoldMa_BTN01.GetComponent<Renderer>().enabled = false;
			if (MaLiData.MaLiMbr.BuyCoin == 0)
			{
				if (MaLiData.HoldTime > 2)
				{
					MaLiData.HoldTime--;
				}
			}
			else
			{
				if (MaLiData.HoldTime > 1)
				{
					MaLiData.HoldTime--;
				}
			}
		}
		if (hitGameObjectName == "HoldMa_BTN02" && IsHoldMa_BTN02)
		{
			IsHoldMa_BTN02 = false;
			HoldMa_BTN02.GetComponent<Renderer>().enabled = false;
			if (MaLiData.HoldTime < 9)
			{
				MaLiData.HoldTime++;
			}
		}
		if (hitGameObjectName == "BTN_HoldNO" && IsBTN_HoldNO)
		{
			IsBTN_HoldNO = false;
			BTN_HoldNO.GetComponent<Renderer>().material.mainTexture = Tx_BTNNO[0];
			MaLiData.EXITMaLi_sw = 4;
			CloseUI();
		}
		if (hitGameObjectName == "BTN_HoldOK" && IsBTN_HoldOK)
		{
			IsBTN_HoldOK = false;
			BTN_HoldOK.GetComponent<Renderer>().material.mainTexture = Tx_BTNOK[0];
			MaLiData.EXITMaLi_sw = 5;
			CloseUI();
		}
	}

	/// <summary>
	/// Destroys this renderer's material instance before the object, then has Unity unload assets
	/// that nothing references any more.
	/// </summary>
	public virtual void CloseUI()
	{
		Destroy(GetComponent<Renderer>().material);
		Destroy(gameObject);
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Uses a Camera on this object if it has one, otherwise Camera.main.
	/// </summary>
	public virtual Camera FindCamera()
	{
		Camera result;
		if (GetComponent<Camera>() == null)
		{
			result = Camera.main;
		}
		else
		{
			result = GetComponent<Camera>();
		}
		return result;
	}

	public virtual void Main()
	{
	}
}
