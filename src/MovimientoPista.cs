using UnityEngine;

public class MovimientoPista : MonoBehaviour {

	private Vector2 offset;
	public float rapidez = 0.5f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// The modulo keeps the offset in [0,1) so the texture wraps. With rapidez 0.5, the track
		// loops every 2 s.
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0f, Time.time * rapidez % 1);
	}
}
