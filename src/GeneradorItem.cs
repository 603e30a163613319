/*
 * Spawns a random pickup at a random x along the spawner's line, with its timing read from the
 * stored item tier.
 */
using UnityEngine;

public class GeneradorItem : MonoBehaviour {

	public GameObject[] Items;

	public float PosMin = -2.16f;

	public float PosMax = 2.21f;

	public float DelayTime = 1f;

	private int NroItem;

	private float timer;

	private BD DATOS;

	void Awake()
	{
		DATOS = gameObject.AddComponent<BD>();
	}
	
	void Start () {

		DelayTime = DATOS.CargarNivelItem();
		timer = DATOS.CargarNivelItem();
	}

	void Update () {

		timer -= Time.deltaTime;
		
		if(timer <= 0)
		{
			Vector3 posicion = new Vector3(Random.Range(PosMin, PosMax), transform.position.y, transform.position.z);


			NroItem = Random.Range(0,Items.Length);
			
			
			Instantiate (Items[NroItem],posicion,transform.rotation);

			// After the first spawn the gap is DelayTime + 15: tier 35 gives a first item at 35 s
			// and then one every 50 s.
			timer = DelayTime + 15;
		}
	}
}
