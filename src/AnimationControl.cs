/*
 * Picks the rider animation each frame from MotoBiasObj's local Z tilt, cross-faded over 0.5
 * seconds. Left bands run from 5 to 100 degrees, idle sits around 0/360, and right bands run from
 * 260 to 355. The Stunt check comes last, so it overrides any tilt clip.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimationControl : MonoBehaviour
{
	public Transform MotoBiasObj;

	public void Start()
	{
	}

	public void Update()
	{
		// Unity reports localEulerAngles from 0 to 360, so one tilt direction reads as small
		// angles and the other as values just under 360. For example, z = 7 picks L1 and z = 345
		// picks R2, while 100 to 260 picks nothing.
		if (MotoBiasObj.localEulerAngles.z >= 5 && MotoBiasObj.localEulerAngles.z < 10)
		{
			animation.CrossFade("L1", 0.5f);
		}
		if (MotoBiasObj.localEulerAngles.z >= 10 && MotoBiasObj.localEulerAngles.z < 20)
		{
			animation.CrossFade("L2", 0.5f);
		}
		if (MotoBiasObj.localEulerAngles.z >= 20 && MotoBiasObj.localEulerAngles.z < 100)
		{
			animation.CrossFade("L3", 0.5f);
		}
		if (MotoBiasObj.localEulerAngles.z >= 0 && MotoBiasObj.localEulerAngles.z < 5 || MotoBiasObj.localEulerAngles.z > 355 && MotoBiasObj.localEulerAngles.z <= 360)
		{
			animation.CrossFade("idle", 0.5f);
		}
		if (MotoBiasObj.localEulerAngles.z > 350 && MotoBiasObj.localEulerAngles.z <= 355)
		{
			animation.CrossFade("R1", 0.5f);
		}
		if (MotoBiasObj.localEulerAngles.z > 340 && MotoBiasObj.localEulerAngles.z <= 350)
		{
			animation.CrossFade("R2", 0.5f);
		}
		if (MotoBiasObj.localEulerAngles.z > 260 && MotoBiasObj.localEulerAngles.z <= 340)
		{
			animation.CrossFade("R3", 0.5f);
		}
		if (MotoRotate.ToGD > 3)
		{
			animation.CrossFade("Stunt", 0.5f);
		}
	}

	public void Main()
	{
	}
}
