using System;
using UnityEngine;

[Serializable]
public class MotoPhysics : MonoBehaviour
{
	[NonSerialized]
	public static float Speed;

	[NonSerialized]
	public static float TopSpeed = 30;

	[NonSerialized]
	public static float Zposition;

	[NonSerialized]
	public static bool crashed;

	public void Start()
	{
		Speed = 0;
		crashed = false;
	}

	public void Update()
	{
		// Speeds up by 10 a second until TopSpeed, rides forward along z and steers along x with
		// the Horizontal axis; a crash stops all of it.
		if (!crashed)
		{
			Speed = Mathf.Min(Speed + 10 * Time.deltaTime, TopSpeed);
			transform.position += new Vector3(Input.GetAxis("Horizontal") * 10 * Time.deltaTime, 0, Speed * Time.deltaTime);
		}
		// Cars read this to remove themselves once far behind.
		Zposition = transform.position.z;
	}

	public void OnCollisionEnter()
	{
		// Hitting a car stops the bike for good; MotoSound then holds its pitch.
		crashed = true;
		Speed = 0;
	}

	public void Main()
	{
	}
}
