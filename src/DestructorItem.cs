/*
 * Destroys pickups with any of the six listed tags that enter this trigger; objects with other
 * tags pass through.
 */
using UnityEngine;

public class DestructorItem : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D colision)
	{
		if ((colision.gameObject.tag == "PowerUp") || (colision.gameObject.tag == "GoldForce") || (colision.gameObject.tag =="Ghost") || (colision.gameObject.tag =="Gasolina") || (colision.gameObject.tag == "Gift") || (colision.gameObject.tag == "Coin"))
		{
			Destroy(colision.gameObject);
		}
	}
}
