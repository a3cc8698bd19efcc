/*
 * Spawns traffic ahead of this object as it moves along Z. Each Update derives a spawn gap from
 * the distance travelled. A spawn happens once the object is that gap past the last spawn point
 * and maxSpot, the farthest car z that moving cars keep raising, is within spawnHorizon ahead. It
 * then places one or two random prefabs spawnDistance plus spawnHorizon ahead and records the
 * current z as the new spawn point.
 */
using System;
using UnityEngine;

[Serializable]
public class spawncars : MonoBehaviour
{
	public float spawnInterval;

	public float spawnDistance;

	public GameObject[] spawnPrefabs;

	public float spawnHorizon;

	private float spawnTimer;

	private float spawnSpot;

	private int currMaxCar;

	private float playerStartPos;

	private float playerCurrentPos;

	[NonSerialized]
	public static float maxSpot;

	public spawncars()
	{
		spawnInterval = 10f;
		spawnDistance = 10f;
	}

	public void Start()
	{
		// Random.Range(0, currMaxCar) can pick any prefab index because the int overload excludes
		// its upper bound. An empty spawnPrefabs array makes that indexing fail.
		currMaxCar = spawnPrefabs.Length;
		spawnTimer = Time.time;
		spawnSpot = transform.position.z;
		maxSpot = transform.position.z;
		spawnDistance = 100f;
		playerStartPos = transform.position.z;
		playerCurrentPos = transform.position.z;
	}

	public void Update()
	{
		playerCurrentPos = transform.position.z;
		// The gap shrinks by one unit for every 500 units travelled and never goes below 50. After
		// 1,000 units, distanceStep is 2 + 1 = 3, giving a gap of 97. The gap reaches 50 only
		// after about 24,500 units.
		int distanceStep = Mathf.RoundToInt((playerCurrentPos - playerStartPos) / 500f) + 1;
		spawnDistance = 100 - distanceStep;
		if (spawnDistance < 50)
		{
			spawnDistance = 50f;
		}
		if (transform.position.z <= spawnSpot + spawnDistance || transform.position.z + spawnHorizon <= maxSpot)
		{
			return;
		}
		// The int Random.Range excludes its maximum, so spawnPattern runs from 1 to 9 and every
		// case can occur. Patterns 1 to 3 place one car, and 4 to 9 place two cars at different x
		// positions.
		int spawnPattern = UnityEngine.Random.Range(1, 10);
		switch (spawnPattern)
		{
		case 1:
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(393f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			break;
		case 2:
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(397f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			break;
		case 3:
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(401f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			break;
		case 4:
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(393f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(401f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			break;
		case 5:
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(393f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(397f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			break;
		case 6:
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(397f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(401f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			break;
		case 7:
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(388.5f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(401f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			break;
		case 8:
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(388.5f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(397f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			break;
		case 9:
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(397f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			Instantiate(spawnPrefabs[UnityEngine.Random.Range(0, currMaxCar)], new Vector3(404.5f, 40.07891f, transform.position.z + spawnDistance + spawnHorizon), Quaternion.identity);
			break;
		}
		// Moving spawnSpot to the current z makes the next spawn wait until the object has
		// travelled another spawnDistance.
		spawnSpot = transform.position.z;
		spawnTimer = Time.time;
	}

	public void Main()
	{
	}
}
