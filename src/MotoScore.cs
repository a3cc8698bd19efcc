using System;
using UnityEngine;

[Serializable]
public class MotoScore : MonoBehaviour
{
	[NonSerialized]
	public static int playerScore;

	public void Start()
	{
		playerScore = 0;
	}

	public void Update()
	{
		// Hands the score on to KeepScore, which the HUD and the menu read.
		KeepScore.gameScore = playerScore;
	}

	public void Main()
	{
	}
}
