/*
 * Plays the passing-car sound when an enemy car enters this trigger.
 */
using UnityEngine;

public class CorrienteVientoCarro : MonoBehaviour {

	public AudioManager am;

	void Start () {
	
	}

	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.transform.tag == "CarroEnemigo")
		{
			am.CarroPasando.Play();
		}
	}

}
