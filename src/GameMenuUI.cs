/*
 * Lets the player pick Chinese or English by clicking, then stores the choice and loads the game
 * UI. On each left click, Update raycasts from this object's camera or the main camera. It passes
 * the name of the hit object to ChkButtonDown, which compares that name with the three button
 * names. The Ok button's collider stays disabled until a language is picked, so Ok cannot be
 * pressed first.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class GameMenuUI : MonoBehaviour
{
	public Texture2D[] TX_Chinese;
	public Texture2D[] TX_English;
	public Texture2D[] TX_Ok;
	public GameObject BTN_Chinese;
	public GameObject BTN_English;
	public GameObject BTN_Ok;
	/// <summary>
	/// 0 for Chinese, 1 for English; copied to MaLiData.LanguageMode when Ok is pressed.
	/// </summary>
	private int L_Mode;
	private string hitGameObjectName;
	public virtual void Start()
	{
		this.L_Mode = 0;
		this.BTN_Ok.GetComponent<Collider>().enabled = false;
	}
	public virtual void CloseUI()
	{
		UnityEngine.Object.Destroy(this.GetComponent<Renderer>().material);
		UnityEngine.Object.Destroy(base.gameObject);
		GsMain.UnloadResourcesSW = 1;
	}
	public virtual void ChkButtonDown()
	{
		if (this.hitGameObjectName == "BTN_Chinese")
		{
			// Texture index 1 marks the selected button and index 0 the other one, so the two
			// buttons always change as a pair.
			this.BTN_Chinese.GetComponent<Renderer>().material.mainTexture = this.TX_Chinese[1];
			this.BTN_English.GetComponent<Renderer>().material.mainTexture = this.TX_English[0];
			this.L_Mode = 0;
			this.BTN_Ok.GetComponent<Collider>().enabled = true;
		}
		if (this.hitGameObjectName == "BTN_English")
		{
			this.BTN_Chinese.GetComponent<Renderer>().material.mainTexture = this.TX_Chinese[0];
			this.BTN_English.GetComponent<Renderer>().material.mainTexture = this.TX_English[1];
			this.L_Mode = 1;
			this.BTN_Ok.GetComponent<Collider>().enabled = true;
		}
		if (this.hitGameObjectName == "BTN_Ok")
		{
			// The chosen language is stored, and saved for the next start, before LoadGame, because
			// LoadGame picks the Chinese or English prefab from it.
			MaLiData.LanguageMode = this.L_Mode;
			PlayerPrefs.SetString("GameLanguage", this.L_Mode.ToString());
			PlayerPrefs.Save();
			// Any previous game object is destroyed before LoadGame creates a new UI.
			if (MaLiData.MaLiMa_Obj != null)
			{
				UnityEngine.Object.Destroy(MaLiData.MaLiMa_Obj);
				MaLiData.MaLiMa_Obj = null;
			}
			MaLiData.LoadGame();
			this.CloseUI();
		}
	}
	public virtual void Update()
	{
		Camera component = null;
		RaycastHit raycastHit = default(RaycastHit);
		if (Input.GetMouseButtonDown(0))
		{
			component = this.FindCamera();
			// Clicks that hit no collider within 1000 units are ignored.
			if (Physics.Raycast(component.ScreenPointToRay(Input.mousePosition), out raycastHit, 1000f))
			{
				this.hitGameObjectName = raycastHit.collider.gameObject.name;
				UnityEngine.Debug.Log("GameMenu.hitGameObjectName:" + this.hitGameObjectName);
				this.ChkButtonDown();
			}
		}
	}
	public virtual Camera FindCamera()
	{
		if (this.GetComponent<Camera>())
		{
			return this.GetComponent<Camera>();
		}
		return Camera.main;
	}
	public virtual void Main()
	{
	}
}
