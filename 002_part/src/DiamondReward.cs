using System;
using UnityEngine;

[Serializable]
public class DiamondReward : MonoBehaviour
    {
	public static string dReward;

	public virtual void Update()
		{
		// Levels.LevelUp2 sets the text to the Level × 3 diamonds granted at level-up.
		gameObject.guiText.text = dReward ;
		}
	}
