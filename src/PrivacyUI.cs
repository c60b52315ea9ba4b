/*
 * Shows the privacy notice until the player hits BTN_PrivacyOK. It then stores the answer under
 * MaLi_PrivacyOK, destroys its own material and object, and sets GsMain.UnloadResourcesSW to 1.
 * Hits come from a raycast taken from the camera, which is found through FindCamera.
 */
using System;
using UnityEngine;
[Serializable]
public class PrivacyUI : MonoBehaviour
{
	private string hitGameObjectName;
	public virtual void CloseUI()
	{
		UnityEngine.Object.Destroy(this.GetComponent<Renderer>().material);
		UnityEngine.Object.Destroy(base.gameObject);
		GsMain.UnloadResourcesSW = 1;
	}
	public virtual void Update()
	{
		RaycastHit raycastHit = default(RaycastHit);
		if (Input.GetMouseButtonDown(0))
		{
			// The notice is answered once: the saved "MaLi_PrivacyOK" key keeps it from coming back.
			if (Physics.Raycast(this.FindCamera().ScreenPointToRay(Input.mousePosition), out raycastHit, 1000f))
			{
				this.hitGameObjectName = raycastHit.collider.gameObject.name;
				if (this.hitGameObjectName == "BTN_PrivacyOK")
				{
					PlayerPrefs.SetString("MaLi_PrivacyOK", "1");
					// Written to disk at once, so a restart reads the answer back from the prefs
					// file.
					PlayerPrefs.Save();
					this.CloseUI();
				}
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
