/*
 * Draws timeCounter, which tracks the static gameTime, as up to three digit textures at the
 * top-left. Each cell is a twelfth of the screen in width and height.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowTime : MonoBehaviour
{
	public Texture[] numberList;

	public int numHeight;

	public int numWidth;

	private int timeCounter;

	private string tmpnum;

	[NonSerialized]
	public static int gameTime = 45;

	public void Start()
	{
		timeCounter = 45;
	}

	public void Update()
	{
	}

	public void OnGUI()
	{
		// The counter climbs one unit per GUI pass toward a larger gameTime but snaps straight to
		// a smaller one. From 45, a gameTime of 44 shows 44 at once.
		if (timeCounter < gameTime)
		{
			timeCounter++;
		}
		else
		{
			timeCounter = gameTime;
		}
		tmpnum = timeCounter.ToString();
		numWidth = Screen.width / 12;
		numHeight = Screen.height / 12;
		GUI.DrawTexture(new Rect(8, 1, numWidth, numHeight), numberList[NumberVal(0)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(8 + numWidth, 1, numWidth, numHeight), numberList[NumberVal(1)], ScaleMode.ScaleToFit, true, 1f);
		GUI.DrawTexture(new Rect(8 + numWidth * 2, 1, numWidth, numHeight), numberList[NumberVal(2)], ScaleMode.ScaleToFit, true, 1f);
	}

	public int NumberVal(int numPlace)
	{
		// Numbers longer than three digits show only their first three. Shorter ones fill the
		// remaining slots with blank index 10.
		return (numPlace < tmpnum.Length) ? Convert.ToInt16(timeCounter.ToString().Substring(numPlace, 1)) : 10;
	}

	public int GetNumWidth(int isItOne)
	{
		return (isItOne != 1) ? numWidth : (numWidth / 2);
	}

	public void Main()
	{
	}
}
