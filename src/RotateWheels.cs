/*
 * Turns this object a fixed 30 degrees about its local X axis once per rendered frame.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateWheels : MonoBehaviour
{
	public float newRotation;

	public void Start()
	{
		newRotation = 0;
	}

	public void Update()
	{
		newRotation += 50 * Time.deltaTime;
		if (newRotation > 360)
		{
			newRotation -= 360;
		}
		transform.Rotate(30, 0, 0);
	}

	public void Main()
	{
	}
}
