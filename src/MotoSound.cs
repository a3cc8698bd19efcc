/*
 * While MotoPhysics reports no crash, this scales the attached audio pitch with the bike's speed.
 */
using System;
using UnityEngine;

[Serializable]
public class MotoSound : MonoBehaviour
{
	public AudioClip motoEngine;

	public AudioClip motoCrash;

	private float pitchValue;

	private float currSpeed;

	private float topSpeed;

	public void Start()
	{
	}

	public void Update()
	{
		if (!MotoPhysics.crashed)
		{
			currSpeed = MotoPhysics.Speed;
			topSpeed = MotoPhysics.TopSpeed;
			pitchValue = currSpeed / topSpeed;
			// Pitch runs from 1.5 at a standstill to 2.5 at TopSpeed, so half speed gives 2.0.
			// After a crash the pitch stays at its last value.
			audio.pitch = pitchValue + 1.5f;
		}
	}

	public void Main()
	{
	}
}
