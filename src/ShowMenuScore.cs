/*
 * Draws KeepScore.gameScore as digit textures near the bottom of the screen, roughly centred. Each
 * GUI pass reads the score again and sizes cells to a sixteenth of the screen. It then lays out
 * ten slots one cell apart, starting left of the centre line. NumberVal maps each slot to a digit,
 * or to the blank index 10 once the digits run out.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowMenuScore : MonoBehaviour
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
		scoreCounter = KeepScore.gameScore;
		tmpnum = scoreCounter.ToString();
		numWidth = Screen.width / 16;
		numHeight = Screen.height / 16;
		// The first slot starts numWidth*(L/2 - L) from the centre, where L is the digit count and
		// L/2 uses integer halving. For 4 digits that is -2 cells, so the digits span -2 to +2 and
		// sit centred. For 3 digits it is also -2, leaving the number half a cell left of centre.
		// Slot i adds i cells. The top edge sits a sixth of the screen height above the bottom.
		GUI.DrawTexture(new Rect(Screen.width / 2 + numWidth * (scoreCounter.ToString().Length / 2 - scoreCounter.ToString().Length), Screen.height - Screen.height / 6f, numWidth, numHeight), numberList[NumberVal(0)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(Screen.width / 2 + numWidth * (scoreCounter.ToString().Length / 2 - scoreCounter.ToString().Length + 1), Screen.height - Screen.height / 6f, numWidth, numHeight), numberList[NumberVal(1)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(Screen.width / 2 + numWidth * (scoreCounter.ToString().Length / 2 - scoreCounter.ToString().Length + 2), Screen.height - Screen.height / 6f, numWidth, numHeight), numberList[NumberVal(2)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(Screen.width / 2 + numWidth * (scoreCounter.ToString().Length / 2 - scoreCounter.ToString().Length + 3), Screen.height - Screen.height / 6f, numWidth, numHeight), numberList[NumberVal(3)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(Screen.width / 2 + numWidth * (scoreCounter.ToString().Length / 2 - scoreCounter.ToString().Length + 4), Screen.height - Screen.height / 6f, numWidth, numHeight), numberList[NumberVal(4)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(Screen.width / 2 + numWidth * (scoreCounter.ToString().Length / 2 - scoreCounter.ToString().Length + 5), Screen.height - Screen.height / 6f, numWidth, numHeight), numberList[NumberVal(5)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(Screen.width / 2 + numWidth * (scoreCounter.ToString().Length / 2 - scoreCounter.ToString().Length + 6), Screen.height - Screen.height / 6f, numWidth, numHeight), numberList[NumberVal(6)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(Screen.width / 2 + numWidth * (scoreCounter.ToString().Length / 2 - scoreCounter.ToString().Length + 7), Screen.height - Screen.height / 6f, numWidth, numHeight), numberList[NumberVal(7)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(Screen.width / 2 + numWidth * (scoreCounter.ToString().Length / 2 - scoreCounter.ToString().Length + 8), Screen.height - Screen.height / 6f, numWidth, numHeight), numberList[NumberVal(8)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(Screen.width / 2 + numWidth * (scoreCounter.ToString().Length / 2 - scoreCounter.ToString().Length + 9), Screen.height - Screen.height / 6f, numWidth, numHeight), numberList[NumberVal(9)], ScaleMode.ScaleToFit, true, 1f);
	}

	public int NumberVal(int numPlace)
	{
		// Returns the digit character at numPlace of the score text, or 10 past its end, which
		// draws the blank texture.
		return (numPlace < tmpnum.Length) ? Convert.ToInt16(scoreCounter.ToString().Substring(numPlace, 1)) : 10;
	}

	public int GetNumWidth(int isItOne)
	{
		// Returns half the cell width when passed 1, and the full cell width otherwise.
		return (isItOne != 1) ? numWidth : (numWidth / 2);
	}

	public void Main()
	{
	}
}
