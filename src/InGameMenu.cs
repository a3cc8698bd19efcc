using System;
using UnityEngine;

[Serializable]
public class InGameMenu : MonoBehaviour
{
	[NonSerialized]
	public static int gamePaused;

	public void Start()
	{
		gamePaused = 0;
		Time.timeScale = 1;
	}

	public void Update()
	{
		// Escape pauses the ride and resumes it; time stands still while paused.
		if (Input.GetKeyDown("escape"))
		{
			gamePaused = 1 - gamePaused;
			Time.timeScale = 1 - gamePaused;
		}
	}

	public void Main()
	{
	}
}
