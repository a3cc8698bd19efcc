/*
 * Shows the best score as digit textures at the top-left of the screen. Start loads the saved best
 * from PlayerPrefs, and if KeepScore.gameScore beats it, Start stores that value and shows it
 * instead. OnGUI turns the number into text and draws ten slots from it, with index 10 of
 * numberList used for empty slots.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowHighScore : MonoBehaviour
{
	public Texture[] numberList;

	[NonSerialized]
	public static int gameScore;

	[NonSerialized]
	public static int HighScore;

	public int numHeight;

	public int numWidth;

	private int scoreCounter;

	private string tmpnum;

	public void Start()
	{
		gameScore = 0;
		scoreCounter = 0;
		HighScore = PlayerPrefs.GetInt("HighScore", 0);
		if (KeepScore.gameScore > HighScore)
		{
			PlayerPrefs.SetInt("HighScore", KeepScore.gameScore);
			HighScore = KeepScore.gameScore;
		}
	}

	public void Update()
	{
	}

	public void OnGUI()
	{
		GUI.depth = 1;
		scoreCounter = HighScore;
		tmpnum = scoreCounter.ToString();
		// Each digit cell is one sixteenth of the screen in both width and height, and the cells
		// are laid out rightward from x = 1.
		numWidth = Screen.width / 16;
		numHeight = Screen.height / 16;
		GUI.DrawTexture(new Rect(1, 1, numWidth, numHeight), numberList[NumberVal(0)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(1 + numWidth, 1, numWidth, numHeight), numberList[NumberVal(1)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(1 + numWidth * 2, 1, numWidth, numHeight), numberList[NumberVal(2)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(1 + numWidth * 3, 1, numWidth, numHeight), numberList[NumberVal(3)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(1 + numWidth * 4, 1, numWidth, numHeight), numberList[NumberVal(4)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(1 + numWidth * 5, 1, numWidth, numHeight), numberList[NumberVal(5)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(1 + numWidth * 6, 1, numWidth, numHeight), numberList[NumberVal(6)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(1 + numWidth * 7, 1, numWidth, numHeight), numberList[NumberVal(7)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(1 + numWidth * 8, 1, numWidth, numHeight), numberList[NumberVal(8)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(1 + numWidth * 9, 1, numWidth, numHeight), numberList[NumberVal(9)], ScaleMode.ScaleToFit, true, 1f);
	}

	public int NumberVal(int numPlace)
	{
		// Returns the digit at position numPlace of the score's text, or 10 past its end. For
		// example, 305 yields 3, 0 and 5, then 10 for places 3 to 9.
		return (numPlace < tmpnum.Length) ? Convert.ToInt16(scoreCounter.ToString().Substring(numPlace, 1)) : 10;
	}

	public int GetNumWidth(int isItOne)
	{
		// Returns half the cell width when passed 1, and the full cell width for any other value.
		return (isItOne != 1) ? numWidth : (numWidth / 2);
	}

	public void Main()
	{
	}
}
