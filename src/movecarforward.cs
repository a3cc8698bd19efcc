/*
 * Drives a car forward at constant speed and adds 50 to MotoScore when the Player comes within 5
 * units. It adds another 50 once the Player is more than 6 units ahead, with each bonus paid once.
 * The car keeps spawncars.maxSpot at or beyond its own z, and destroys itself 200 units behind
 * MotoPhysics.Zposition.
 */
using System;
using UnityEngine;

[Serializable]
public class movecarforward : MonoBehaviour
{
	public float carSpeed = 3;

	public bool carPassed;

	public bool overtake;

	public Transform target;

	public void Start()
	{
		target = GameObject.FindGameObjectWithTag("Player").transform;
		carPassed = false;
		overtake = false;
		// A car spawned at x = 393 moves at 3.15 and one at x = 401 moves at 2.85. Any other x
		// keeps the default speed of 3.
		if (transform.position.x == 393)
		{
			carSpeed = 3.15f;
		}
		else if (transform.position.x == 401)
		{
			carSpeed = 2.85f;
		}
	}

	public void Update()
	{
		if (!overtake && Mathf.Abs(transform.position.z - target.position.z) < 5 && Vector3.Distance(transform.position, target.position) < 5)
		{
			MotoScore.playerScore += 50;
			overtake = true;
		}
		if (transform.position.z < target.position.z - 6 && !carPassed)
		{
			MotoScore.playerScore += 50;
			carPassed = true;
		}
		transform.Translate(Vector3.forward * carSpeed * Time.deltaTime);
		if (transform.position.z > spawncars.maxSpot)
		{
			spawncars.maxSpot = transform.position.z;
		}
		if (transform.position.z < MotoPhysics.Zposition - 200)
		{
			Destroy(gameObject);
		}
	}

	public void Main()
	{
	}
}
