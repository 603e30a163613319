/*
 * Adds PuntoEnemigo, 1 by default, to the score each time an enemy car enters this trigger.
 */
using UnityEngine;

public class ContadorCarroEnemigo : MonoBehaviour {

	public int PuntoEnemigo = 1;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag =="CarroEnemigo") {
			NotificationCenter.DefaultCenter().PostNotification(this, "ScoreUpdate", PuntoEnemigo);
		}
	}
}
