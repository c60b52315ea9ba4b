/*
 * Shows one machine tile: SetMaData copies an entry of MaLiData.MaLiMa into Ma and sets the tile's
 * number label and its type texture.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Ani_MaLiMa : MonoBehaviour
{
	public TextMesh TM_MaNum;
	public MaLiMa_Struct Ma;
	public Texture2D[] MaTexture;
	public int MaNum;
	public int MaType;
	public virtual void Start()
	{
		gameObject.GetComponent<Renderer>().material.mainTexture = MaTexture[0];
	}

	/// <summary>
	/// num is 1-based, so 1 reads element 0, and any num past the array's length hides the tile.
	/// CM_Type 1 to 3 picks MaTexture 0 to 2, and other types keep the current texture.
	/// </summary>
	public virtual void SetMaData(int num)
	{
		if (num <= MaLiData.MaLiMa.Length)
		{
			Ma = MaLiData.MaLiMa[num - 1];
			MaNum = Ma.CM_No;
			MaType = Ma.CM_Type;
			TM_MaNum.text = MaNum.ToString();
			gameObject.SetActive(true);
			if (Ma.CM_Type == 1)
			{
				gameObject.GetComponent<Renderer>().material.mainTexture = MaTexture[0];
			}
			if (Ma.CM_Type == 2)
			{
				gameObject.GetComponent<Renderer>().material.mainTexture = MaTexture[1];
			}
			if (Ma.CM_Type == 3)
			{
				gameObject.GetComponent<Renderer>().material.mainTexture = MaTexture[2];
			}
		}
		else
		{
			gameObject.SetActive(false);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
