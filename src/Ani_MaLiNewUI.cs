/*
 * Slides a news banner down from y 720 and removes it 4 s after it stops at y 565, keeping
 * MaLiData.PrixNews_List_sw at 1 meanwhile.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Ani_MaLiNewUI : MonoBehaviour
{
	public TextMesh TM_Note1;
	[NonSerialized]
	private float NowTimer;
	public virtual void Start()
	{
		Vector3 position = transform.position;
		position.y = 720f;
		transform.position = position;
		MaLiData.PrixNews_List_sw = 1;
		TM_Note1.text = Convert.ToString(MaLiData.PrixNews_List.pop());
	}

	public virtual void Update()
	{
		// At 5 per frame the banner reaches 565 exactly after 31 frames (155 / 5). The timer is
		// reset on each moving frame, so the 4 s count from arrival.
		if (transform.position.y != 565f)
		{
			Vector3 position = transform.position;
			position.y -= 5f;
			transform.position = position;
			DelayTime_Zero();
		}
		else
		{
			if (DelayTime_Chk(4f))
			{
				MaLiData.PrixNews_List_sw = 0;
				CloseUI();
			}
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

	public virtual void CloseUI()
	{
		Destroy(GetComponent<Renderer>().material);
		Destroy(gameObject);
	}

	public virtual void OnApplicationPause(bool pauseStatus)
	{
	}

	public virtual void Main()
	{
	}
}
