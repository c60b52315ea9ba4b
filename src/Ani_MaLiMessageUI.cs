/*
 * A message box with a text and up to three buttons (GO, NO, OK) plus a close button, set up by
 * one SetText call and driven by raycast clicks in Update. Go_Type names what a release does,
 * mostly setting MaLiData.EXITMaLi_sw or opening the ad or the shop prefab. Start increments
 * MaLiData.NowIsMessageTip and CloseBox decrements it. Setting MaLiData.NeedColseTipBox makes an
 * open box close itself on its next Update.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Ani_MaLiMessageUI : MonoBehaviour
{
	public TextMesh TM_Text;
	public TextMesh TM_Text_Left;
	public TextMesh TM_TextGO;
	public TextMesh TM_TextNO;
	public TextMesh TM_TextOK;
	public GameObject obj_GO;
	public GameObject obj_NO;
	public GameObject obj_OK;
	public GameObject obj_Close;
	public Font font;
	public string Go_Type;
	[NonSerialized]
	private bool obj_GO_sw;
	[NonSerialized]
	private bool obj_OK_sw;
	[NonSerialized]
	private bool obj_NO_sw;
	[NonSerialized]
	private string _name;
	[NonSerialized]
	private GameObject Tip;
	[NonSerialized]
	private Ani_MaLiMessageUI Js_Tip;
	[NonSerialized]
	private string hitGameObjectName;
	public Ani_MaLiMessageUI()
	{
		Go_Type = string.Empty;
		_name = string.Empty;
		hitGameObjectName = string.Empty;
	}

	public virtual void Start()
	{
		// Clearing the shared close flag here keeps a box opened after a close request from
		// closing at once.
		MaLiData.NeedColseTipBox = false;
		MaLiData.NowIsMessageTip++;
		// LanguageMode 0 switches the main, GO and NO labels to the assigned font and its
		// material; OK and the left text keep their own.
		if (MaLiData.LanguageMode == 0)
		{
			TM_Text.font = font;
			TM_Text.GetComponent<Renderer>().sharedMaterial = font.material;
			TM_TextGO.font = font;
			TM_TextGO.GetComponent<Renderer>().sharedMaterial = font.material;
			TM_TextNO.font = font;
			TM_TextNO.GetComponent<Renderer>().sharedMaterial = font.material;
		}
	}

	public virtual void SetTM_TextColor(Color cc)
	{
		TM_Text.color = cc;
	}

	/// <summary>
	/// Unlike SetText, go_Type is the fourth argument and Btn_OK the fifth. The message goes to
	/// TM_Text_Left and every label is cleared first. An empty button label hides that button.
	/// </summary>
	public virtual void SetText_Left(string ShowTxt, string Btn_NO, string Btn_GO, string go_Type, string Btn_OK)
	{
		TM_Text.text = string.Empty;
		TM_Text_Left.text = ShowTxt;
		TM_TextGO.text = string.Empty;
		TM_TextNO.text = string.Empty;
		TM_TextOK.text = string.Empty;
		if (Btn_GO != string.Empty)
		{
			TM_TextGO.text = Btn_GO;
		}
		else
		{
			obj_GO.SetActive(false);
		}
		if (Btn_NO != string.Empty)
		{
			TM_TextNO.text = Btn_NO;
		}
		else
		{
			obj_NO.SetActive(false);
		}
		if (Btn_OK != string.Empty)
		{
			TM_TextOK.text = Btn_OK;
		}
		else
		{
			obj_OK.SetActive(false);
		}
		Go_Type = go_Type;
	}

	/// <summary>
	/// Appends _nn to the close button's name and to each shown button's name. The click handlers
	/// compare against names with _name appended, so each box reacts only to its own buttons, and
	/// an empty _nn matches the plain names.
	/// </summary>
	public virtual void SetTextEx(string ShowTxt, string Btn_NO, string Btn_GO, string Btn_OK, string go_Type, string _nn)
	{
		TM_Text.text = ShowTxt;
		TM_Text_Left.text = string.Empty;
		_name = _nn;
		obj_Close.name += _nn;
		if (Btn_GO != string.Empty)
		{
			TM_TextGO.text = Btn_GO;
			obj_GO.name += _nn;
		}
		else
		{
			obj_GO.SetActive(false);
		}
		if (Btn_NO != string.Empty)
		{
			TM_TextNO.text = Btn_NO;
			obj_NO.name += _nn;
		}
		else
		{
			obj_NO.SetActive(false);
		}
		if (Btn_OK != string.Empty)
		{
			TM_TextOK.text = Btn_OK;
			obj_OK.name += _nn;
		}
		else
		{
			obj_OK.SetActive(false);
		}
		Go_Type = go_Type;
	}

	public virtual void SetText(string ShowTxt, string Btn_NO, string Btn_GO, string Btn_OK, string go_Type)
	{
		TM_Text.text = ShowTxt;
		TM_Text_Left.text = string.Empty;
		if (Btn_GO != string.Empty)
		{
			TM_TextGO.text = Btn_GO;
		}
		else
		{
			obj_GO.SetActive(false);
		}
		if (Btn_NO != string.Empty)
		{
			TM_TextNO.text = Btn_NO;
		}
		else
		{
			obj_NO.SetActive(false);
		}
		if (Btn_OK != string.Empty)
		{
			TM_TextOK.text = Btn_OK;
		}
		else
		{
			obj_OK.SetActive(false);
		}
		Go_Type = go_Type;
	}

	public virtual void CloseBox()
	{
		MaLiData.NowIsMessageTip--;
		Destroy(GetComponent<Renderer>().material);
		Destroy(gameObject);
	}

	public virtual void OnApplicationPause(bool pauseStatus)
	{
	}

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

	/// <summary>
	/// Tints the pressed button yellow and sets its flag; ChkButton turns it white again once the
	/// pointer leaves it while held.
	/// </summary>
	public virtual void ChkButtonDown()
	{
		if (hitGameObjectName == "AllMessage_OK" + _name)
		{
			obj_OK.GetComponent<Renderer>().material.color = Color.yellow;
			obj_OK_sw = true;
		}
		if (hitGameObjectName == "AllMessage_NO" + _name)
		{
			obj_NO.GetComponent<Renderer>().material.color = Color.yellow;
			obj_NO_sw = true;
		}
		if (hitGameObjectName == "AllMessage_GO" + _name)
		{
			obj_GO.GetComponent<Renderer>().material.color = Color.yellow;
			obj_GO_sw = true;
		}
	}

	public virtual void ChkButton()
	{
		if (obj_OK_sw && hitGameObjectName != "AllMessage_OK" + _name)
		{
			obj_OK.GetComponent<Renderer>().material.color = Color.white;
			obj_OK_sw = false;
		}
		if (obj_NO_sw && hitGameObjectName != "AllMessage_NO" + _name)
		{
			obj_NO.GetComponent<Renderer>().material.color = Color.white;
			obj_NO_sw = false;
		}
		if (obj_GO_sw && hitGameObjectName != "AllMessage_GO" + _name)
		{
			obj_GO.GetComponent<Renderer>().material.color = Color.white;
			obj_GO_sw = false;
		}
	}

	/// <summary>
	/// A release acts on any button under the pointer without needing an earlier press on it. On
	/// OK, only Go_Type Nothing closes the box and CloseApp quits, so other types leave the box
	/// open, whereas NO, GO and the close button always close it.
	/// </summary>
	public virtual void ChkButtonUp()
	{
		if (hitGameObjectName == "AllMessage_OK" + _name)
		{
			switch (Go_Type)
			{
			case "Nothing":
				CloseBox();
				break;
			case "CloseApp":
				Application.Quit();
				break;
			}
		}
		if (hitGameObjectName == "AllMessageCloseBTN" + _name)
		{
			CloseBox();
		}
		if (hitGameObjectName == "AllMessage_NO" + _name)
		{
			switch (Go_Type)
			{
			case "HoldMaLiMa":
				MaLiData.EXITMaLi_sw = 4;
				break;
			}
			CloseBox();
		}
		if (hitGameObjectName == "AllMessage_GO" + _name)
		{
			switch (Go_Type)
			{
			// If no rewarded ad is ready, Ads_Flow is set to ShowAds_OK directly.
			case "AdsPoint":
				if (GsMain.MyUnityADS.IsReady())
				{
					GsMain.MyUnityADS.ShowRewardedAd();
				}
				else
				{
					UnityAdsInfo.Ads_Flow = "ShowAds_OK";
				}
				break;
			case "buyPoint":
				Instantiate(Resources.Load("Prefabs/BuyQcoinBG"));
				break;
			case "EXITMaLi":
				MaLiData.EXITMaLi_sw = 1;
				break;
			case "HoldMaLiMa":
				MaLiData.EXITMaLi_sw = 3;
				break;
			}
			CloseBox();
		}
	}

	/// <summary>
	/// Each frame runs the held, then released, then pressed checks, after closing the box if a
	/// close was requested.
	/// </summary>
	public virtual void Update()
	{
		if (MaLiData.NeedColseTipBox)
		{
			CloseBox();
		}
		Camera camera = FindCamera();
		RaycastHit raycastHit = default(RaycastHit);
		if (Input.GetMouseButton(0))
		{
			if (Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out raycastHit, 1000f))
			{
				hitGameObjectName = raycastHit.collider.gameObject.name;
				ChkButton();
			}
		}
		if (Input.GetMouseButtonUp(0))
		{
			if (Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out raycastHit, 1000f))
			{
				hitGameObjectName = raycastHit.collider.gameObject.name;
				ChkButtonUp();
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			if (Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out raycastHit, 1000f))
			{
				hitGameObjectName = raycastHit.collider.gameObject.name;
				ChkButtonDown();
			}
		}
	}

	public virtual void Main()
	{
	}
}
