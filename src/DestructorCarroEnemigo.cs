/*
 * Removes enemy cars that collide with this object's collider.
 */
using UnityEngine;

public class DestructorCarroEnemigo : MonoBehaviour {
	
	void Start () {
	
	}

	void Update () {
		
	}

	void OnCollisionEnter2D(Collision2D colision)
	{
		if (colision.gameObject.tag == "CarroEnemigo")
		{
			Destroy (colision.gameObject);			
		}
	}



}
