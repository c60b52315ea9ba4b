/*
 * Sets up the screen, the language and the ad component at launch. It then records, in the static
 * hitGameObjectName, the name of whatever the left mouse ray hits while the button is held,
 * pressed or released, keeping the last name between hits.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GsMain : MonoBehaviour
{
	[NonSerialized]
	public static UnityADS MyUnityADS;
	[NonSerialized]
	public static string hitGameObjectName;
	[NonSerialized]
	public static int UnloadResourcesSW;
	public virtual void Start()
	{
		Input.multiTouchEnabled = false;
		// -1 is Unity's SleepTimeout.NeverSleep; the resolution is 960 by 640 fullscreen.
		Screen.sleepTimeout = -1;
		Screen.SetResolution(960, 640, true);
		// A stored "0" selects LanguageMode 0 and any other stored value 1. With no stored value,
		// mode 0 is used and the GameMenu prefab is opened.
		if (PlayerPrefs.HasKey("GameLanguage"))
		{
			if (PlayerPrefs.GetString("GameLanguage") == "0")
			{
				MaLiData.LanguageMode = 0;
			}
			else
			{
				MaLiData.LanguageMode = 1;
			}
		}
		else
		{
			MaLiData.LanguageMode = 0;
			Instantiate(Resources.Load("MaLi/Prefabs/GameMenu"));
		}
		// Stored statically so other scripts, such as the message box's AdsPoint action, reach it
		// through GsMain.MyUnityADS.
		MyUnityADS = gameObject.AddComponent<UnityADS>();
	}

	public virtual void Update()
	{
		Camera camera = null;
		RaycastHit raycastHit = default(RaycastHit);
		if (Input.GetMouseButton(0))
		{
			camera = FindCamera();
			if (Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out raycastHit, 1000f))
			{
				hitGameObjectName = raycastHit.collider.gameObject.name;
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			camera = FindCamera();
			if (Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out raycastHit, 1000f))
			{
				hitGameObjectName = raycastHit.collider.gameObject.name;
				Debug.Log("GsMain.hitGameObjectName:" + hitGameObjectName);
			}
		}
		if (Input.GetMouseButtonUp(0))
		{
			camera = FindCamera();
			if (Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out raycastHit, 1000f))
			{
				hitGameObjectName = raycastHit.collider.gameObject.name;
			}
		}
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

	public virtual void Main()
	{
	}

}
