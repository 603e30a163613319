/*
 * Spawns a random enemy prefab every DelayTime seconds at a random x between PosMin and PosMax, on
 * the spawner's own y and z.
 */
using UnityEngine;

public class GeneradorEnemigo : MonoBehaviour {
	
	public GameObject[] Enemigo;

	public float PosMin = -2.16f;
	
	public float PosMax = 2.21f;

	public float DelayTime = 1f;
	
	private int NroCar;

	private float timer;
	
	
	void Start()
	{
		timer = DelayTime;
	}
	
	void Update()
	{
		timer -= Time.deltaTime;
		
		if(timer <= 0)
		{
			Vector3 posicion = new Vector3(Random.Range(PosMin, PosMax), transform.position.y, transform.position.z);


			NroCar = Random.Range(0,Enemigo.Length);
			
			
			Instantiate (Enemigo[NroCar],posicion,transform.rotation);

			// The timer is reset rather than added to, so at most one car spawns per frame.
			timer = DelayTime;
		}

	}

}
