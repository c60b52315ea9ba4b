using System;
using UnityEngine;
using Boo.Lang.Runtime;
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

	public virtual void Start()
	{
		// The lowest allowed step depends on BuyCoin: step 2 (one hour) when BuyCoin is 0,
		// otherwise step 1 (30 minutes). ChkButtonUp enforces the same floors.
		bool buyCoin = MaLiData.MaLiMbr.BuyCoin == 0;
		if (buyCoin)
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
		// The cost is (HoldTime - 1) times CO_HoldCoin, so step 1 is free. With CO_HoldCoin 10,
		// step 3 (two hours) costs 20 points.
		HoldTimeMoney = MaLiData.HoldTime - 1;
		HoldTimeMoney = MaLiData.MaLiSData.CO_HoldCoin * HoldTimeMoney;
		// Steps run from 1 to 9: 30 minutes, then one to eight hours. Any value outside that range
		// keeps the previous label.
		int holdTime = MaLiData.HoldTime;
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
		// The machine number is zero-padded to four digits in the note, for example 7 becomes
		// "0007".
		HoldNoteStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("保留第", MaLiData.MyMaLiMa.CM_No.ToString("D4")), "台,費用:"), HoldTimeMoney), "點");
		TM_Note.text = HoldNoteStr;
		TM_Time.text = HoldTimeStr;
	}

	/// <summary>
	/// One raycast per input phase. The shared static name is reset at the end of every frame, so
	/// it holds a value only inside these handlers.
	/// </summary>
	public virtual void ChkMouseButton()
	{
		bool mouseButton = Input.GetMouseButton(0);
		if (mouseButton)
		{
			mainCamera = FindCamera();
			bool flag = Physics.Raycast(mainCamera.ScreenPointToRay(Input.mousePosition), out hit, 1000f);
			if (flag)
			{
				hitGameObjectName = hit.collider.gameObject.name;
				ChkButton();
			}
		}
		bool mouseButtonDown = Input.GetMouseButtonDown(0);
		if (mouseButtonDown)
		{
			mainCamera = FindCamera();
			bool flag2 = Physics.Raycast(mainCamera.ScreenPointToRay(Input.mousePosition), out hit, 1000f);
			if (flag2)
			{
				hitGameObjectName = hit.collider.gameObject.name;
				ChkButtonDown();
			}
		}
		bool mouseButtonUp = Input.GetMouseButtonUp(0);
		if (mouseButtonUp)
		{
			mainCamera = FindCamera();
			bool flag3 = Physics.Raycast(mainCamera.ScreenPointToRay(Input.mousePosition), out hit, 1000f);
			if (flag3)
			{
				hitGameObjectName = hit.collider.gameObject.name;
				ChkButtonUp();
			}
		}
		hitGameObjectName = string.Empty;
	}

	/// <summary>
	/// While the finger is held, a button that was pressed but is no longer under the finger goes
	/// back to its normal look. Its action is then skipped on release, because the Up checks need
	/// the pressed flag.
	/// </summary>
	public virtual void ChkButton()
	{
		bool flag = hitGameObjectName != "HoldMa_BTN01" && IsHoldMa_BTN01;
		if (flag)
		{
			IsHoldMa_BTN01 = false;
			HoldMa_BTN01.GetComponent<Renderer>().enabled = false;
		}
		bool flag2 = hitGameObjectName != "HoldMa_BTN02" && IsHoldMa_BTN02;
		if (flag2)
		{
			IsHoldMa_BTN02 = false;
			HoldMa_BTN02.GetComponent<Renderer>().enabled = false;
		}
		bool flag3 = hitGameObjectName != "BTN_HoldNO" && IsBTN_HoldNO;
		if (flag3)
		{
			IsBTN_HoldNO = false;
			BTN_HoldNO.GetComponent<Renderer>().material.mainTexture = Tx_BTNNO[0];
		}
		bool flag4 = hitGameObjectName != "BTN_HoldOK" && IsBTN_HoldOK;
		if (flag4)
		{
			IsBTN_HoldOK = false;
			BTN_HoldOK.GetComponent<Renderer>().material.mainTexture = Tx_BTNOK[0];
		}
	}

	/// <summary>
	/// Texture index 1 is the pressed look and index 0 the normal look, so each texture array needs
	/// at least two entries.
	/// </summary>
	public virtual void ChkButtonDown()
	{
		bool flag = hitGameObjectName == "HoldMa_BTN01" && !IsHoldMa_BTN01;
		if (flag)
		{
			IsHoldMa_BTN01 = true;
			HoldMa_BTN01.GetComponent<Renderer>().enabled = true;
		}
		bool flag2 = hitGameObjectName == "HoldMa_BTN02" && !IsHoldMa_BTN02;
		if (flag2)
		{
			IsHoldMa_BTN02 = true;
			HoldMa_BTN02.GetComponent<Renderer>().enabled = true;
		}
		bool flag3 = hitGameObjectName == "BTN_HoldNO" && !IsBTN_HoldNO;
		if (flag3)
		{
			IsBTN_HoldNO = true;
			BTN_HoldNO.GetComponent<Renderer>().material.mainTexture = Tx_BTNNO[1];
		}
		bool flag4 = hitGameObjectName == "BTN_HoldOK" && !IsBTN_HoldOK;
		if (flag4)
		{
			IsBTN_HoldOK = true;
			BTN_HoldOK.GetComponent<Renderer>().material.mainTexture = Tx_BTNOK[1];
		}
	}

	public virtual void ChkButtonUp()
	{
		// An action fires only when the release lands on the same button that received the press.
		bool flag = hitGameObjectName == "HoldMa_BTN01" && IsHoldMa_BTN01;
		if (flag)
		{
			IsHoldMa_BTN01 = false;
			HoldMa_BTN01.GetComponent<Renderer>().enabled = false;
			bool buyCoin = MaLiData.MaLiMbr.BuyCoin == 0;
			if (buyCoin)
			{
				// The decrement stops at the BuyCoin floor set in Start, and the increment at 9,
				// so HoldTime stays within the labelled steps.
				bool flag2 = MaLiData.HoldTime > 2;
				if (flag2)
				{
					MaLiData.HoldTime--;
				}
			}
			else
			{
				bool flag3 = MaLiData.HoldTime > 1;
				if (flag3)
				{
					MaLiData.HoldTime--;
				}
			}
		}
		bool flag4 = hitGameObjectName == "HoldMa_BTN02" && IsHoldMa_BTN02;
		if (flag4)
		{
			IsHoldMa_BTN02 = false;
			HoldMa_BTN02.GetComponent<Renderer>().enabled = false;
			bool flag5 = MaLiData.HoldTime < 9;
			if (flag5)
			{
				MaLiData.HoldTime++;
			}
		}
		bool flag6 = hitGameObjectName == "BTN_HoldNO" && IsBTN_HoldNO;
		if (flag6)
		{
			IsBTN_HoldNO = false;
			BTN_HoldNO.GetComponent<Renderer>().material.mainTexture = Tx_BTNNO[0];
			// Cancel sets EXITMaLi_sw to 4 and confirm sets it to 5. Other scripts read this value
			// after the dialog is destroyed.
			MaLiData.EXITMaLi_sw = 4;
			CloseUI();
		}
		bool flag7 = hitGameObjectName == "BTN_HoldOK" && IsBTN_HoldOK;
		if (flag7)
		{
			IsBTN_HoldOK = false;
			BTN_HoldOK.GetComponent<Renderer>().material.mainTexture = Tx_BTNOK[0];
			MaLiData.EXITMaLi_sw = 5;
			CloseUI();
		}
	}

	public virtual void CloseUI()
	{
		// The instance material created by accessing .material is destroyed first, then the
		// object, and then unused assets are unloaded.
		Destroy(GetComponent<Renderer>().material);
		Destroy(gameObject);
		Resources.UnloadUnusedAssets();
	}

	public virtual Camera FindCamera()
	{
		bool flag = GetComponent<Camera>() == null;
		Camera result;
		if (flag)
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
