/*
 * Moves Player to one of six spawn points just after Start. Update re-picks CurrentPoint every
 * frame (Range 1 to 7 yields 1 to 6), and Place, invoked 0.001 s later, uses the point most
 * recently picked.
 */
using UnityEngine;

[System.Serializable]
public class SpawnStarter : MonoBehaviour {

	public int SpawnPointRan;
	public GameObject CurrentPoint;
	public GameObject Player;

	/////////////// Drag the Spawn point gameobjects into these slots
	public GameObject SP1;
	public GameObject SP2;
	public GameObject SP3;
	public GameObject SP4;
	public GameObject SP5;
	public GameObject SP6;

	public void Start() {
		Invoke("Place", .001f);
	}
	
	public void Place() {
		Player.transform.position = CurrentPoint.transform.position;
	}
	
	public void Update() {
		SpawnPointRan = Random.Range(1, 7);
		if(SpawnPointRan == 1)
			CurrentPoint= SP1;
		if(SpawnPointRan == 2)
			CurrentPoint= SP2;
		if(SpawnPointRan == 3)
			CurrentPoint= SP3;
		if(SpawnPointRan == 4)
			CurrentPoint= SP4;
		if(SpawnPointRan == 5)
			CurrentPoint= SP5;
		if(SpawnPointRan == 6)
			CurrentPoint= SP6;
	}
}
