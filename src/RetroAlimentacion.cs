using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the points just won or lost over the player car, "+10" or "-1", for a second.
/// </summary>
public class RetroAlimentacion : MonoBehaviour {

	public Text TextoPuntos;

	public void AnimarRetroAlimentacion(int Puntos)
	{
		if(Puntos > 0)
		{
			TextoPuntos.text = "+" + Puntos.ToString();
		}
		else
		{
			TextoPuntos.text = Puntos.ToString();
		}
		TextoPuntos.gameObject.SetActive(true);
		// A new value starts its own second.
		CancelInvoke("OcultarRetroAlimentacion");
		Invoke("OcultarRetroAlimentacion", 1f);
	}

	void OcultarRetroAlimentacion()
	{
		TextoPuntos.gameObject.SetActive(false);
	}
}
