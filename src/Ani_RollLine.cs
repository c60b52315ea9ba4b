/*
 * Plays an eight-frame texture loop on this object's renderer and destroys the object three
 * seconds after Start. Update advances a frame each time Count passes 9, about eleven frames per
 * second, and calls CloseUI once the timer set in Start runs out.
 */
using System;
using UnityEngine;
[Serializable]
public class Ani_RollLine : MonoBehaviour
{
	public Texture2D[] textures;
	public float Count;
	public int PicNumber;
	private float NowTimer;
	public virtual void Start()
	{
		// The textures array needs at least eight entries, since PicNumber runs from 0 to 7.
		this.GetComponent<Renderer>().material.mainTexture = this.textures[0];
		this.DelayTime_Zero();
	}
	public virtual void CloseUI()
	{
		UnityEngine.Object.Destroy(this.GetComponent<Renderer>().material);
		UnityEngine.Object.Destroy(base.gameObject);
		GsMain.UnloadResourcesSW = 1;
	}
	public virtual void OnApplicationPause(bool pauseStatus)
	{
	}
	public virtual void Update()
	{
		if (this.Count >= 9f)
		{
			// Subtracting 9 instead of zeroing keeps the leftover time, so the frame pace does not
			// drift.
			this.Count -= 9f;
			this.PicNumber++;
			if (this.PicNumber >= 8)
			{
				this.PicNumber = 0;
			}
			this.GetComponent<Renderer>().material.mainTexture = this.textures[this.PicNumber];
		}
		else
		{
			this.Count += 100f * UnityEngine.Time.deltaTime;
		}
		if (this.DelayTime_Chk(3f))
		{
			this.CloseUI();
		}
	}
	public virtual bool DelayTime_Chk(float _time)
	{
		return UnityEngine.Time.time > this.NowTimer + _time;
	}
	public virtual void DelayTime_Zero()
	{
		this.NowTimer = UnityEngine.Time.time;
	}
	public virtual void Main()
	{
	}
}
