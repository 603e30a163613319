using System.Collections.Generic;
using UnityEngine;

public class GeneradorEnemigosEnLinea : MonoBehaviour {
	

	public GameObject[] GeneradorEnemigo;

	public float DelayTime = 1f;
	
	private int NroGenerador;
	
	private float timer;

	private Queue<int> NroGeneradorReactivar = new Queue<int>();
	
	void Start()
	{
		timer = DelayTime;
	}
	
	/// <summary>
	/// Every DelayTime seconds, switches one random spawner off for 1 s. This leaves a gap in the
	/// line of cars. Each index waits in turn for its own reactivation.
	/// </summary>
	void Update()
	{
		timer -= Time.deltaTime;
		
		if(timer <= 0)
		{

			NroGenerador = Random.Range(0,GeneradorEnemigo.Length);
			timer = DelayTime;
			GeneradorEnemigo[NroGenerador].gameObject.SetActive(false);
			Invoke("ReactivarGeneradorEnemigo", 1.0f );
			NroGeneradorReactivar.Enqueue(NroGenerador);

		}
		
	}

	void ReactivarGeneradorEnemigo()
	{
		GeneradorEnemigo[NroGeneradorReactivar.Dequeue()].gameObject.SetActive(true);
	}

}
