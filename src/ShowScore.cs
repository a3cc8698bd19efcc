/*
 * Shows the running score as digit labels across the top of the screen. The shown value counts up
 * toward KeepScore.gameScore rather than jumping. While InGameMenu.gamePaused is 0, each GUI pass
 * adds a step sized to the remaining gap. The value is then clamped and split into ten digit
 * slots.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowScore : MonoBehaviour
{
	public Texture[] numberList;

	[NonSerialized]
	public static int gameScore;

	public int numHeight;

	public int numWidth;

	private int scoreCounter;

	private string tmpnum;

	public void Start()
	{
		gameScore = 0;
		scoreCounter = 0;
	}

	public void Update()
	{
	}

	public void OnGUI()
	{
		if (InGameMenu.gamePaused == 0)
		{
			// The step grows with the gap: more than 10,000,000 behind adds 100,000, and fewer
			// than 1,000 behind adds 1. For example, 50,000 behind adds 100 per pass. Because
			// OnGUI can run several times per frame, the rate is counted per GUI event.
			if (scoreCounter < KeepScore.gameScore - 10000000)
			{
				scoreCounter += 100000;
			}
			else if (scoreCounter < KeepScore.gameScore - 1000000)
			{
				scoreCounter += 10000;
			}
			else if (scoreCounter < KeepScore.gameScore - 100000)
			{
				scoreCounter += 1000;
			}
			else if (scoreCounter < KeepScore.gameScore - 10000)
			{
				scoreCounter += 100;
			}
			else if (scoreCounter < KeepScore.gameScore - 1000)
			{
				scoreCounter += 10;
			}
			else if (scoreCounter < KeepScore.gameScore)
			{
				scoreCounter++;
			}
		}
		// Snaps the shown value down if KeepScore.gameScore falls below it, because counting up
		// alone cannot lower it.
		if (scoreCounter > KeepScore.gameScore)
		{
			scoreCounter = KeepScore.gameScore;
		}
		tmpnum = scoreCounter.ToString();
		numWidth = Screen.width / 16;
		numHeight = Screen.height / 16;
		GUI.Label(new Rect(numWidth * 1, 10, numWidth, numHeight), numberList[NumberVal(0)]);
		GUI.Label(new Rect(numWidth * 2, 10, numWidth, numHeight), numberList[NumberVal(1)]);
		GUI.Label(new Rect(numWidth * 3, 10, numWidth, numHeight), numberList[NumberVal(2)]);
		GUI.Label(new Rect(numWidth * 4, 10, numWidth, numHeight), numberList[NumberVal(3)]);
		GUI.Label(new Rect(numWidth * 5, 10, numWidth, numHeight), numberList[NumberVal(4)]);
		GUI.Label(new Rect(numWidth * 6, 10, numWidth, numHeight), numberList[NumberVal(5)]);
		GUI.Label(new Rect(numWidth * 7, 10, numWidth, numHeight), numberList[NumberVal(6)]);
		GUI.Label(new Rect(numWidth * 8, 10, numWidth, numHeight), numberList[NumberVal(7)]);
		GUI.Label(new Rect(numWidth * 9, 10, numWidth, numHeight), numberList[NumberVal(8)]);
		GUI.Label(new Rect(numWidth * 10, 10, numWidth, numHeight), numberList[NumberVal(9)]);
	}

	public int NumberVal(int numPlace)
	{
		return (numPlace < tmpnum.Length) ? Convert.ToInt16(scoreCounter.ToString().Substring(numPlace, 1)) : 10;
	}

	public int GetNumWidth(int isItOne)
	{
		return (isItOne != 1) ? numWidth : (numWidth / 2);
	}

	public void Main()
	{
	}
}
