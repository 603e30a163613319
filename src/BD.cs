/*
 * Stores the player's progress in PlayerPrefs, one key per setting, and hands it back to scripts
 * that add this component at runtime. Each Cargar method reads its key into the field of the same
 * name. When the key is missing, it first writes a default so later reads find it. For the tank,
 * lives and item keys, the Guardar method treats its argument as the current tier and stores the
 * next tier once the key exists; the very first write stores the argument unchanged. The wallet
 * adds to its balance, and the remaining Guardar methods overwrite.
 */
using UnityEngine;

public class BD : MonoBehaviour {

	/// <summary>
	/// Each field holds the value its Cargar method last read or seeded, and is what that method
	/// returns.
	/// </summary>
	private int PeldariaWallet;
	private int TanqueGasolina;
	private int Vida;
	private int Item;
	private string Color;
	private string Level;
	private int HighScore;
	private int Publicidad;
	private int Audio;
	private int NitroShield;
	
	void Awake()
	{
	}

	void Start () {
	
	}

	void Update () {
		
	}

	/// <summary>
	/// Adds PeldariaCoins to the stored balance, starting from 0 when no balance exists; for
	/// example, 120 stored plus 30 gives 150. A negative amount lowers the balance, and nothing
	/// stops it going below zero.
	/// </summary>
	public void GuardarPeldariaCoins(int PeldariaCoins)
	{
		int Saldo = 0;

		if(PlayerPrefs.HasKey("PeldariaWallet"))
		{
			Saldo = PlayerPrefs.GetInt("PeldariaWallet");
			PlayerPrefs.SetInt("PeldariaWallet", Saldo + PeldariaCoins);
		}
		else
		{
			PlayerPrefs.SetInt("PeldariaWallet", Saldo + PeldariaCoins);
		}

	}

	/// <summary>
	/// Unlike the other loaders, this writes no default: with no key it returns the field, which is
	/// 0 on a fresh component.
	/// </summary>
	public int CargarPeldariaCoins()
	{
		if(PlayerPrefs.HasKey("PeldariaWallet"))
		{
			PeldariaWallet = PlayerPrefs.GetInt("PeldariaWallet");
		}
		
		return PeldariaWallet;

	}

	/// <summary>
	/// Nivel is the tank size the caller has now: 25 becomes 50, 50 becomes 75, 75 becomes 100, and
	/// any other value, 100 included, wraps to 25. Before the key exists Nivel is stored as given,
	/// which is how CargarTanqueGasolina seeds 25.
	/// </summary>
	public void GuardarTanqueGasolina(int Nivel)
	{
		int TanqueSencillo = 25;
		int TanqueSencilloPlus = 50;
		int TanqueMedio = 75;
		int TanqueMedioPlus = 100;

		int Auxn = Nivel;
		
		if(PlayerPrefs.HasKey("TanqueGasolina"))
		{
			switch (Auxn) {
			case 25:
				Auxn = TanqueSencilloPlus;
				break;
			case 50:
				Auxn = TanqueMedio;
				break;
			case 75:
				Auxn = TanqueMedioPlus;
				break;
			default:
				Auxn = TanqueSencillo;
				break;
			}
			PlayerPrefs.SetInt("TanqueGasolina", Auxn);
		}
		else
		{
			PlayerPrefs.SetInt("TanqueGasolina", Nivel);
		}
	}

	/// <summary>
	/// Returns the stored tank size; on first use it seeds 25 through the missing-key branch of
	/// GuardarTanqueGasolina.
	/// </summary>
	public int CargarTanqueGasolina()
	{
		if(PlayerPrefs.HasKey("TanqueGasolina"))
		{
			TanqueGasolina = PlayerPrefs.GetInt("TanqueGasolina");
		}
		else
		{
			int TanqueSencillo = 25;
			GuardarTanqueGasolina(TanqueSencillo);
			TanqueGasolina = TanqueSencillo;
		}
		return TanqueGasolina;

	}

	/// <summary>
	/// Same stepping as the tank: 1 becomes 2, 2 becomes 3, and every other value, 3 and 4
	/// included, becomes 4. Without the key, Nivel is stored as given.
	/// </summary>
	public void GuardarVida(int Nivel)
	{

		int VidaSencillo = 1;
		int VidaSencilloPlus = 2;
		int VidaMedio = 3;
		int VidaMedioPlus = 4;
		
		int Auxn = Nivel;


		if(PlayerPrefs.HasKey("Vida"))
		{
			switch (Auxn) {
			case 1:
				Auxn = VidaSencilloPlus;
				break;
			case 2:
				Auxn = VidaMedio;
				break;
			case 4:
				Auxn = VidaMedioPlus;
				break;
			default:
				Auxn = VidaMedioPlus;
				break;
			}
			PlayerPrefs.SetInt("Vida", Auxn);
		}
		else
		{
			PlayerPrefs.SetInt("Vida", Nivel);
		}

	}

	/// <summary>
	/// Returns the stored lives count; the first call seeds 1.
	/// </summary>
	public int CargarVida()
	{
		if(PlayerPrefs.HasKey("Vida"))
		{
			Vida = PlayerPrefs.GetInt("Vida");
		}
		else
		{
			int VidaSencillo = 1;
			GuardarVida(VidaSencillo);
			Vida = VidaSencillo;
		}

		return Vida;

	}


	/// <summary>
	/// Steps the item delay down: 35 to 30, 30 to 25, 25 to 20, and anything else, 20 included,
	/// back to 35. GeneradorItem uses this value as seconds, so a lower tier makes items appear
	/// sooner.
	/// </summary>
	public void GuardarNivelItem(int Nivel)
	{

		int ItemLvl1 = 35;
		int ItemLvl2 = 30;
		int ItemLvl3 = 25;
		int ItemLvl4 = 20;
		
		int Auxn = Nivel;


		if(PlayerPrefs.HasKey("Item"))
		{
			switch (Auxn) {
			case 35:
				Auxn = ItemLvl2;
				break;
			case 30:
				Auxn = ItemLvl3;
				break;
			case 25:
				Auxn = ItemLvl4;
				break;
			default:
				Auxn = ItemLvl1;
				break;
			}
			PlayerPrefs.SetInt("Item", Auxn);
		}
		else
		{
			PlayerPrefs.SetInt("Item", Nivel);
		}

	}

	/// <summary>
	/// Seeds 35, the first tier, when no key exists.
	/// </summary>
	public int CargarNivelItem()
	{

		if(PlayerPrefs.HasKey("Item"))
		{
			this.Item = PlayerPrefs.GetInt("Item");
		}
		else
		{
			int ItemLvl1 = 35;
			GuardarNivelItem(ItemLvl1);
			this.Item = ItemLvl1;
		}

		return this.Item;

	}

	/// <summary>
	/// Stores only the color name; CargarCarroColor turns it into a Color.
	/// </summary>
	public void GuardarCarroColor(string Color)
	{
		PlayerPrefs.SetString("Color", Color);
	}

	/// <summary>
	/// Reads the stored color name, seeding Original when it is missing, and maps it to a Color. A
	/// name that matches no case keeps the Original color.
	/// </summary>
	public Color CargarCarroColor()
	{
		if(PlayerPrefs.HasKey("Color"))
		{
			Color = PlayerPrefs.GetString("Color");
		}
		else
		{
			GuardarCarroColor("Original");
			Color = "Original";
		}

		Color OriginFuchsia;
		Color Rojo;
		Color Blacknigth;
		Color Ghost;
		Color Green;


		OriginFuchsia = new Color(255, 255, 255, 255);
		Rojo = new Color(255, 0, 0, 255);
		Blacknigth = new Color(0, 0, 0, 255);
		// Ghost is the only partly transparent option, with alpha 90/255, about 0.35.
		Ghost = new  Color (1f, 1f, 1f, 90f / 255f);
		Green = new  Color (0f, 1f, 118f / 255f, 1f);

		Color CarroColor = OriginFuchsia;
			
		switch (Color) {
			case "Original":
				CarroColor = OriginFuchsia;
				break;
			case "Rojo":
				CarroColor= Rojo;
				break;
			case "BlackNigth":
				CarroColor = Blacknigth;
				break;
		    case "Ghost":
				CarroColor = Ghost;
				break;
			case "Green":
				CarroColor = Green;
				break;
		}

		return CarroColor;

	}


	public void GuardarLevel(string Level)
	{
		PlayerPrefs.SetString("Level", Level);
	}

	/// <summary>
	/// Returns the stored level name, seeding level1 on first use.
	/// </summary>
	public string CargarLevel()
	{
		if(PlayerPrefs.HasKey("Level"))
		{
			Level = PlayerPrefs.GetString("Level");
		}
		else
		{
			GuardarLevel("level1");
			Level =  "level1";
		}

		return Level;
	}


	/// <summary>
	/// HighScore, Publicidad, Audio and NitroShield share this shape: read the key, or write 0 and
	/// return 0 when it is missing.
	/// </summary>
	public int CargarHighScore()
	{

		if(PlayerPrefs.HasKey("HighScore"))
		{
			HighScore = PlayerPrefs.GetInt("HighScore");
		}
		else
		{
			GuardarHighScore(0);
			HighScore =  0;
		}

		return HighScore;
	}

	/// <summary>
	/// Overwrites the stored value without comparing it to the old one.
	/// </summary>
	public void GuardarHighScore(int HighScore)
	{

		PlayerPrefs.SetInt("HighScore", HighScore);

	}

	public int CargarPublicidad()
	{

		if(PlayerPrefs.HasKey("Publicidad"))
		{
			Publicidad = PlayerPrefs.GetInt("Publicidad");
		}
		else
		{
			GuardarPublicidad(0);
			Publicidad =  0;
		}
		
		return Publicidad;
	}

	public void GuardarPublicidad(int Publicidad)
	{
		
		PlayerPrefs.SetInt("Publicidad", Publicidad);
		
	}


	public int CargarAudio()
	{
		
		if(PlayerPrefs.HasKey("Audio"))
		{
			Audio = PlayerPrefs.GetInt("Audio");
		}
		else
		{
			GuardarAudio(0);
			Audio =  0;
		}
		
		return Audio;
	}
	
	public void GuardarAudio(int Audio)
	{
		PlayerPrefs.SetInt("Audio", Audio);
		
	}

	public int CargarNitroShield()
	{
		
		if(PlayerPrefs.HasKey("NitroShield"))
		{
			NitroShield = PlayerPrefs.GetInt("NitroShield");
		}
		else
		{
			GuardarNitroShield(0);
			NitroShield =  0;
		}
		
		return NitroShield;
	}
	
	public void GuardarNitroShield(int NitroShield)
	{
		PlayerPrefs.SetInt("NitroShield", NitroShield);
		
	}

	/// <summary>
	/// Writes the same starting values as ResetAll except for a wallet of 1000000. Neither method
	/// touches Publicidad, Audio or NitroShield.
	/// </summary>
	public void FULL()
	{
		PlayerPrefs.SetInt("PeldariaWallet", 1000000);
		PlayerPrefs.SetInt("TanqueGasolina", 25);
		PlayerPrefs.SetInt("Vida", 1);
		PlayerPrefs.SetInt("Item", 35);
		PlayerPrefs.SetString("Color", "Original");
		PlayerPrefs.SetString("Level", "level1");
		PlayerPrefs.SetInt("HighScore", 0);
	}

	/// <summary>
	/// Sets each key directly rather than through the Guardar methods, so no tier stepping happens
	/// and the tank, lives and item keys go back to their first tiers.
	/// </summary>
	public void ResetAll()
	{
		PlayerPrefs.SetInt("PeldariaWallet", 0);
		PlayerPrefs.SetInt("TanqueGasolina", 25);
		PlayerPrefs.SetInt("Vida", 1);
		PlayerPrefs.SetInt("Item", 35);
		PlayerPrefs.SetString("Color", "Original");
		PlayerPrefs.SetString("Level", "level1");
		PlayerPrefs.SetInt("HighScore", 0);
	}


}
