using System;
using UnityEngine;

[Serializable]
public class KeepScore : MonoBehaviour
{
	// The last ride's score; being static it outlives the change to the menu scene.
	[NonSerialized]
	public static int gameScore;
}
