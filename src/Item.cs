/*
 * Moves a pickup along its local up axis at rapidez units per second.
 */
using UnityEngine;

public class Item : MonoBehaviour {

	public float rapidez = 5f;

	void Start () {
	
	}

	void Update () {
		transform.Translate(Vector3.up * rapidez * Time.deltaTime);
	}


}
