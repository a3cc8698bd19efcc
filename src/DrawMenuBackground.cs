/*
 * Draws mainscreentex stretched over the full screen, from the top-left corner, on every GUI pass.
 */
using System;
using UnityEngine;

[Serializable]
public class DrawMenuBackground : MonoBehaviour
{
	public Texture2D mainscreentex;

	public void Start()
	{
	}

	public void Update()
	{
	}

	public void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), mainscreentex);
	}

	public void Main()
	{
	}
}
