/*
 * Keeps an endless road from ten recycled tiles. Start lines them up along Z from this object, one
 * tileSize apart, and Update jumps the oldest tile ten lengths forward once the target passes it.
 */
using System;
using UnityEngine;

[Serializable]
public class MyRoadManager : MonoBehaviour
{
	public Transform[] roadTiles;

	public Transform target;

	public int currRoadTile;

	public int currRoadPos;

	public int roadTileSize;

	public float currTilePos;

	public void Start()
	{
		for (int i = 0; i < 10; i++)
		{
			Vector3 tilePosition = roadTiles[i].position;
			tilePosition.x = transform.position.x;
			tilePosition.y = transform.position.y;
			tilePosition.z = transform.position.z + i * roadTileSize;
			roadTiles[i].position = tilePosition;
		}
		currRoadPos = 2;
	}

	public void Update()
	{
		// The index currRoadPos-2 names the oldest tile. Once the target is three tile lengths
		// past it, that tile moves to the front. currRoadPos wraps from 12 back to 2, so the index
		// cycles through 0 to 9.
		if (target.position.z > roadTiles[currRoadPos - 2].position.z + roadTileSize * 3)
		{
			currRoadPos++;
			Vector3 tilePosition = roadTiles[currRoadPos - 3].position;
			tilePosition.z += roadTileSize * 10;
			roadTiles[currRoadPos - 3].position = tilePosition;
		}
		if (currRoadPos > 11)
		{
			currRoadPos = 2;
		}
	}

	public void Main()
	{
	}
}
