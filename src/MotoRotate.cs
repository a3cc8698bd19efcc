using System;
using UnityEngine;

[Serializable]
public class MotoRotate : MonoBehaviour
{
	[NonSerialized]
	public static float ToGD;

	public void Start()
	{
		ToGD = 0;
	}

	public void Update()
	{
		// The wheelie angle follows the up axis, 20 degrees at full and never below 0.
		ToGD = Mathf.Max(Input.GetAxis("Vertical") * 20, 0);
		// Lifts the front by ToGD and leans 30 degrees at full steer: left reads back as 30 and
		// right as 330, which AnimationControl shows as L1 to L3 and R1 to R3.
		transform.rotation = Quaternion.Euler(-ToGD, 0, Input.GetAxis("Horizontal") * -30);
	}

	public void Main()
	{
	}
}
