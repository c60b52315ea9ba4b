/*
 * Blinks a loading label while an interstitial ad loads, then loads the game, shows the ad if it
 * arrived, opens the privacy prompt when needed and removes itself.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Ani_Loading : MonoBehaviour
{
	public TextMesh TM_Loading;
	public bool Isshow;
	public int showcnt;
	[NonSerialized]
	private float NowTimer;
	public Ani_Loading()
	{
		Isshow = true;
	}

	public virtual void Start()
	{
		DelayTime_Zero();
		MaLiData.InitAdMobEx_Top(0, -8);
		AdmobInfo.IsAdInterstitial = string.Empty;
		AdmobAd.Instance().LoadInterstitialAd(true);
		showcnt = 0;
	}

	public virtual void Update()
	{
		// Toggles every 0.3 s, and showcnt counts the toggles, so without an ad the wait ends on
		// the 16th toggle, about 4.8 s in.
		if (DelayTime_Chk(0.3f))
		{
			Isshow = !Isshow;
			TM_Loading.GetComponent<Renderer>().enabled = Isshow;
			DelayTime_Zero();
			showcnt++;
		}
		if (AdmobInfo.IsAdInterstitial == "Yes" || showcnt > 15)
		{
			// The game loads whether or not the ad arrived, unless the language menu has loaded
			// it already, and the interstitial is shown only when it is ready.
			if (MaLiData.MaLiMa_Obj == null)
			{
				MaLiData.LoadGame();
			}
			if (AdmobInfo.IsAdInterstitial == "Yes")
			{
				AdmobAd.Instance().ShowInterstitialAd();
			}
			// The privacy prompt appears until the MaLi_PrivacyOK key exists. Chinese system
			// languages get the Chinese prefab and all others the English one, and the banner is
			// hidden behind it.
			if (!PlayerPrefs.HasKey("MaLi_PrivacyOK"))
			{
				SystemLanguage systemLanguage = Application.systemLanguage;
				if (systemLanguage == SystemLanguage.Chinese || systemLanguage == SystemLanguage.ChineseTraditional || systemLanguage == SystemLanguage.ChineseSimplified)
				{
					Instantiate(Resources.Load("PrivacyUI/PrivacyUI"));
				}
				else
				{
					Instantiate(Resources.Load("PrivacyUI/PrivacyUI_EN"));
				}
				AdmobAd.Instance().HideBannerAd();
			}
			Destroy(gameObject);
		}
	}

	public virtual bool DelayTime_Chk(float _time)
	{
		return Time.time > NowTimer + _time;
	}

	public virtual void DelayTime_Zero()
	{
		NowTimer = Time.time;
	}

	public virtual void Main()
	{
	}
}
