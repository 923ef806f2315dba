using UnityEngine;

/// <summary>
/// Holds the helmet ZombieAI destroys on a spawned ragdoll.
/// </summary>
[System.Serializable]
public class HelmetMinus : MonoBehaviour {
public bool nohelmetHere;
	public GameObject helmet;

	// Use this for initialization
	public void Start () {
	}
}
