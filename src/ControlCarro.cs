/*
 * Steers the player car from the Horizontal input axis, clamped between PosMin and PosMax, and
 * ends the game when it hits an enemy car.
 */
using UnityEngine;

public class ControlCarro : MonoBehaviour {
	
	public float Rapidez = 10f;

	public float PosMin = -2.16f;
	
	public float PosMax = 2.21f;
	public Vector3 posicion;


	public AudioManager am;




	void Start()
	{
		am.SonidoCarro.Play ();

		posicion = transform.position;
	}

	void Update()
	{

		posicion.x += Input.GetAxis("Horizontal") * Rapidez * Time.deltaTime;
		
		posicion.x = Mathf.Clamp (posicion.x, PosMin, PosMax);

		transform.position = posicion;
					
	}
	
	void OnCollisionEnter2D (Collision2D colision)
	{
		if(colision.gameObject.tag == "CarroEnemigo")
		{
			am.Choque.Play();
			// Destroy takes effect at the end of the frame, so the notification and audio calls
			// below still run.
			Destroy(this.gameObject);
			NotificationCenter.DefaultCenter().PostNotification(this, "GameOverFuncion");
			am.SonidoCarro.Pause();
			Camera.main.GetComponent<AudioSource>().Stop();
		}
	}
	
}
