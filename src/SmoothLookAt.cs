/*
 * Each LateUpdate turns this object toward the target. With smooth on, it eases there by Slerp at
 * damping times deltaTime; otherwise it snaps with LookAt.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
	public Transform target;

	public float damping;

	public bool smooth;

	public SmoothLookAt()
	{
		damping = 6f;
		smooth = true;
	}

	public void LateUpdate()
	{
		if (target)
		{
			if (smooth)
			{
				Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			}
			else
			{
				transform.LookAt(target);
			}
		}
	}

	public void Start()
	{
		if (rigidbody)
		{
			// Freezing rigidbody rotation keeps physics from turning the object against the
			// scripted aim.
			rigidbody.freezeRotation = true;
		}
	}

	public void Main()
	{
	}
}
