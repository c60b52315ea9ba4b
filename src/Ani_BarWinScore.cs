/*
 * Shows MaLiData.Win_Score as a "+" label that climbs one unit each frame and destroys itself once
 * TM_Y passes 70, the 71st frame when it starts at zero.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Ani_BarWinScore : MonoBehaviour
{
	public TextMesh TM_BarWinScore;
	public int TM_Y;
	public virtual void Start()
	{
		TM_BarWinScore.text = "+" + MaLiData.Win_Score;
	}

	public virtual void Update()
	{
		Vector3 position = transform.position;
		position.y += 1f;
		transform.position = position;
		TM_Y++;
		if (TM_Y > 70)
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
