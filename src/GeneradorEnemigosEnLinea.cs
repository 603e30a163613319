using UnityEngine;

public class GeneradorEnemigosEnLinea : MonoBehaviour {
	

	public GameObject[] GeneradorEnemigo;

	public float DelayTime = 1f;
	
	private int NroGenerador;
	
	private float timer;

	private int NroGeneradorReactivar;
	
	void Start()
	{
		timer = DelayTime;
	}
	
	/// <summary>
	/// Every DelayTime seconds, switches one random spawner off for 1 s. This leaves a gap in the
	/// line of cars. Only the most recent index is remembered for reactivation.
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
			NroGeneradorReactivar = NroGenerador;

		}
		
	}

	void ReactivarGeneradorEnemigo()
	{
		GeneradorEnemigo[NroGeneradorReactivar].gameObject.SetActive(true);
	}

}
