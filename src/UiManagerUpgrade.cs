/*
 * Runs an upgrade shop screen. It adds a BD component to its own object and reads saved levels,
 * coins, car color, chosen level and skill from it. It shows these in UI text and in the skill
 * button sprite. Each Comprar method works out a cost, checks it against the cached wallet, and
 * either opens a MobileNativeDialog or creates a MobileNativeMessage saying why not. On YES the
 * matching OnDialogClose callback checks again, passes the negated cost and the change to DATOS,
 * then calls RefrescarUi so the cached fields match the saved data.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UiManagerUpgrade : MonoBehaviour {

	/// <summary>
	/// Its boton member is played by Play, Menu and ComprarNitroCoins. Nothing in this class
	/// assigns am, so it has to be set on the scene object.
	/// </summary>
	public AudioManagerUpgrade am;

	/// <summary>
	/// RefrescarUi rewrites these labels. Life, Gas and Item get formatted level strings, and
	/// PeldariaWalletText gets the raw coin count.
	/// </summary>
	public Text Life;
	public Text Gas;
	public Text Item;
	public Text PeldariaWalletText;
	/// <summary>
	/// Its image override sprite is ImagenNitro when the saved NitroShield value is 0, and
	/// ImagenShield for any other value.
	/// </summary>
	public Button BotonNitroShield;
	public Sprite ImagenNitro;
	public Sprite ImagenShield;

	/// <summary>
	/// LifeNivel, GasNivel, ItemNivel and PeldariaWallet are cached copies of the saved values.
	/// Purchase checks read these copies, so RefrescarUi must run after every save to keep them
	/// current.
	/// </summary>
	private int LifeNivel;
	private int GasNivel;
	private int ItemNivel;
	private int PeldariaWallet;
	/// <summary>
	/// Price of the pending purchase. Each Comprar method sets it, and the color and level
	/// callbacks read it back instead of recomputing. A second Comprar call made before a
	/// confirmation therefore changes what that confirmation checks and charges.
	/// </summary>
	private int Costo;

	/// <summary>
	/// Public fields, so a value saved on the scene object in the inspector replaces these
	/// initializers. These three are base prices that the upgrade methods and callbacks scale by
	/// the current level.
	/// </summary>
	public int PrecioLife = 25000;
	public int PrecioGas = 2500;
	public int PrecioItem = 5000;

	/// <summary>
	/// Flat price for any of the five colors, whatever color is current.
	/// </summary>
	public int PrecioColorCarro = 100;

	/// <summary>
	/// Flat price per level with no scaling. Levels 6 and 7 also need a minimum Life level before
	/// their dialog opens.
	/// </summary>
	public int PrecioLevel1 = 100;
	public int PrecioLevel2 = 500;
	public int PrecioLevel3 = 500;
	public int PrecioLevel4 = 1000;
	public int PrecioLevel5 = 1000;
	public int PrecioLevel6 = 600;
	public int PrecioLevel7 = 700;
	public int PrecioLevel8 = 800;
	public int PrecioLevel9 = 900;
	public int PrecioLevel10 = 1000;

	/// <summary>
	/// Cached saved values. RefrescarUi reloads them, and so do the Comprar color and level
	/// methods. The callbacks compare against these cached copies rather than reading storage
	/// again.
	/// </summary>
	private string LevelActual;
	private Color ColorActual;

	/// <summary>
	/// These only hold the strings built in RefrescarUi before they are copied into the labels.
	/// </summary>
	private string LifeFormatText;
	private string GasFormatText;
	private string ItemFormatText;

	/// <summary>
	/// Storage component created in Awake. Every read and write of saved data in this class goes
	/// through it.
	/// </summary>
	private BD DATOS;
	/// <summary>
	/// Saved skill choice: 0 selects the Nitro sprite and any other value selects Shield.
	/// OnDialogCloseSwitchNitroShield writes 0 when it was 1 and 1 otherwise.
	/// </summary>
	private int NitroShield;

	/// <summary>
	/// Clears saved data through DATOS without calling RefrescarUi, unlike ResetAll further down.
	/// Labels and cached values therefore keep their old contents until the next refresh.
	/// </summary>
	public void BORRRRRRAAAAAA(){
		DATOS.ResetAll ();
	}

	// Use this for initialization
	void Awake () {
		// AddComponent creates a new BD on this object, so DATOS exists before RefrescarUi or any
		// button handler uses it.
		DATOS = this.gameObject.AddComponent<BD>();
		NitroShield = DATOS.CargarNitroShield ();
		// RefrescarUi makes the same sprite choice again just below.
		if (NitroShield == 0) {
			this.BotonNitroShield.image.overrideSprite = ImagenNitro;
		} else {
			this.BotonNitroShield.image.overrideSprite = ImagenShield;
		}
		// Fills the caches before any button can be pressed, because the purchase checks read
		// PeldariaWallet and the level fields without loading them.
		RefrescarUi ();
	}

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Reloads every cached field from DATOS and rewrites the labels and the button sprite. Callers
	/// run it after each save so later checks see the new values. For example, LifeNivel 2,
	/// GasNivel 50 and ItemNivel 30 give Life 2/4, Gas 50/100 Lt. and Item 30/20 Sec.
	/// </summary>
	void RefrescarUi(){
		LifeNivel = DATOS.CargarVida ();
		GasNivel = DATOS.CargarTanqueGasolina ();
		ItemNivel = DATOS.CargarNivelItem ();

		// The maximums 4, 100 and 20 are fixed text. They match the limits that ComprarLife,
		// ComprarGas and ComprarItem enforce.
		LifeFormatText = "Life " + LifeNivel.ToString () + "/" + "4";
		GasFormatText = "Gas " + GasNivel.ToString () + "/" + "100" + " Lt.";
		ItemFormatText = "Item " + ItemNivel.ToString () + "/" + "20" + " Sec";

		Life.text = LifeFormatText;
		Gas.text = GasFormatText;
		Item.text = ItemFormatText;

		// Every purchase check compares against this cached wallet. The label loads the count a
		// second time.
		PeldariaWallet = DATOS.CargarPeldariaCoins ();
		PeldariaWalletText.text = DATOS.CargarPeldariaCoins ().ToString ();

		ColorActual = DATOS.CargarCarroColor ();
		LevelActual = DATOS.CargarLevel ();

		// Read again here so a switch saved by OnDialogCloseSwitchNitroShield also updates the
		// button sprite.
		NitroShield = DATOS.CargarNitroShield ();
		if (NitroShield == 0) {
			this.BotonNitroShield.image.overrideSprite = ImagenNitro;
		} else {
			this.BotonNitroShield.image.overrideSprite = ImagenShield;
		}
	}

	/// <summary>
	/// Loads the scene named by the saved level string, for example level3 after a confirmed
	/// ComprarLevel3.
	/// </summary>
	public void Play(){
		am.boton.Play ();
		SceneManager.LoadScene (DATOS.CargarLevel());
	}

	public void Menu(){
		am.boton.Play ();
		SceneManager.LoadScene ("Menu");
	}

	/// <summary>
	/// Life upgrades stop at 4. Cost is PrecioLife at level 1, otherwise PrecioLife * n * (n - 1).
	/// With the default 25000, level 2 costs 50000 and level 3 costs 150000; level 0 would fall
	/// into the formula and cost 0.
	/// </summary>
	public void ComprarLife(){
		if (LifeNivel < 4) {
			if(LifeNivel == 1){
				Costo = PrecioLife;
			}else{
				Costo = PrecioLife * LifeNivel * (LifeNivel - 1);
			}

			// Only the confirmation dialog is wired to a callback. The shortfall message shows
			// Costo - PeldariaWallet, such as 20000 when 30000 coins face a 50000 cost.
			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("+ Life", "Level: " + LifeNivel.ToString() +  "\nNext level: " + (LifeNivel+1).ToString() + "\nNitro Coins: " + Costo, "Upgrade", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarLife;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Level: " + LifeNivel.ToString() +  "\nNext level: " + (LifeNivel+1).ToString() +"\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more\n" + "Next level:" + (LifeNivel+1).ToString());
			}



		} else {
			// Reached when LifeNivel is 4 or more.
			MobileNativeMessage dialog = new MobileNativeMessage("Full Upgraded", "Its in the maximun Level");
		}
	}

	/// <summary>
	/// Gas is shown rising by 25 up to 100. Level 25 costs PrecioGas, while 50 and 75 use multiplo
	/// 2 and 3 in PrecioGas * m * (m - 1), giving 5000 and 15000 with the default 2500. Any other
	/// value below 100 keeps multiplo 0, so the cost is 0.
	/// </summary>
	public void ComprarGas(){
		if (GasNivel < 100) {
			if(GasNivel == 25){
				Costo = PrecioGas;
			}else{
				int multiplo = 0;
				switch(GasNivel){
					case 50:
						multiplo = 2;
						break;
					case 75:
						multiplo = 3;
						break;
				}
				Costo = PrecioGas * multiplo * (multiplo - 1);
			}

			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("+ Gas", "Level " + GasNivel.ToString() +  " Lt.\nNext level: " + (GasNivel+25).ToString() + " Lt.\nNitro Coins: " + Costo, "Upgrade", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarGas;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Level " + GasNivel.ToString() +  " Lt.\nNext level: " + (GasNivel+25).ToString() + " Lt.\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more\n" + "Next level:" + (GasNivel+25).ToString() + " Lt.");
			}



		} else {
			// Reached when GasNivel is 100 or more.
			MobileNativeMessage dialog = new MobileNativeMessage("Full Upgraded", "Its in the maximun Level");
		}
	}

	/// <summary>
	/// Item time is shown falling by 5 toward a floor of 20, so this check is greater-than. Level
	/// 35 costs PrecioItem, while 30 and 25 use multiplo 2 and 3, giving 10000 and 30000 with the
	/// default 5000. Any other value above 20 costs 0.
	/// </summary>
	public void ComprarItem(){
		if (ItemNivel > 20) {
			if(ItemNivel == 35){
				Costo = PrecioItem;
			}else{
				int multiplo = 0;
				switch(ItemNivel){
					case 30:
						multiplo = 2;
						break;
					case 25:
						multiplo = 3;
						break;
				}
				Costo = PrecioItem * multiplo * (multiplo - 1);
			}

			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("- Spawn Item Time", "Level: " + ItemNivel.ToString() +  " Sec.\nNext Leve:l " + (ItemNivel-5).ToString() + " Sec.\nNitro Coins: " + Costo, "Upgrade", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarItem;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Level: " + ItemNivel.ToString() +  " Sec.\nNext Leve:l " + (ItemNivel-5).ToString() + " Sec.\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more\n" + "Next level:" + (ItemNivel-5).ToString() + " Sec.");
			}



		} else {
			// Reached when ItemNivel is 20 or below.
			MobileNativeMessage dialog = new MobileNativeMessage("Full Upgraded", "Its in the maximun Level");
		}
	}

	/// <summary>
	/// Only asks for confirmation. The button label names the skill opposite to the saved one, and
	/// the toggle itself happens in OnDialogCloseSwitchNitroShield.
	/// </summary>
	public void SwitchNitroShield(){
		string nombreCambio;
		if (DATOS.CargarNitroShield () == 1) {
			nombreCambio = "NITRO";
		} else {
			nombreCambio = "SHIELD";
		}

		MobileNativeDialog dialog = new MobileNativeDialog("Switch NITRO / SHIELD", "Switch between Nitro Skill and Shield Skill\nNitro: Gives you 5 second of Nitro, if you survives you wins 100 Nitro Coins\nShield: Makes you invencible but it cost 1000 Nitros Coins per 1 Second", "SWITCH TO: " + nombreCambio, "Cancel");
		dialog.OnComplete += OnDialogCloseSwitchNitroShield;
	}

	/// <summary>
	/// Each color method reloads the saved color and answers with a message if it already matches.
	/// Otherwise it offers the color at PrecioColorCarro against the cached wallet. The compared
	/// Color has to equal what CargarCarroColor returns for the stored name "Original" for the
	/// current-color check to hit.
	/// </summary>
	public void ComprarColorOriginal(){
		ColorActual = DATOS.CargarCarroColor();
		if (ColorActual == (new Color(255f, 255f, 255f, 255f))) {
			MobileNativeMessage dialog = new MobileNativeMessage("+ Color", "This is the current color");
		} else {
			Costo = PrecioColorCarro;
			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("+ Color", "Color : Original\nNitro Coins: " + Costo, "Paint", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarColorOriginal;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Color : Original\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
			}
		}
	}

	/// <summary>
	/// Same flow as ComprarColorOriginal. Its callback stores the name BlackNigth.
	/// </summary>
	public void ComprarColorBlackNigth(){
		ColorActual = DATOS.CargarCarroColor();
		if (ColorActual == (new Color(0f, 0f, 0f, 255f))) {
			MobileNativeMessage dialog = new MobileNativeMessage("+ Color", "This is the current color");
		} else {
			Costo = PrecioColorCarro;
			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("+ Color", "Color : Black Nigth\nNitro Coins: " + Costo, "Paint", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarColorBlackNigth;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Color : Black Nigth\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
			}
		}
	}

	/// <summary>
	/// Compares the wallet with PrecioColorCarro directly, which is the value just put in Costo.
	/// The callback stores Rojo.
	/// </summary>
	public void ComprarColorRed(){
		ColorActual = DATOS.CargarCarroColor();
		if (ColorActual == (new Color(255f, 0f, 0f, 255f))) {
			MobileNativeMessage dialog = new MobileNativeMessage("+ Color", "This is the current color");
		} else {
			Costo = PrecioColorCarro;
			if(PeldariaWallet >= PrecioColorCarro){
				MobileNativeDialog dialog = new MobileNativeDialog("+ Color", "Color : Red\nNitro Coins: " + Costo, "Paint", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarColorRed;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Color : Red\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
			}
		}
	}

	/// <summary>
	/// Ghost is compared as white with alpha 90/255, about 0.35.
	/// </summary>
	public void ComprarColorGhost(){
		ColorActual = DATOS.CargarCarroColor();
		if (ColorActual == (new Color(1f, 1f, 1f, 90f / 255f))) {
			MobileNativeMessage dialog = new MobileNativeMessage("+ Color", "This is the current color");
		} else {
			Costo = PrecioColorCarro;
			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("+ Color", "Color : Ghost\nNitro Coins: " + Costo, "Paint", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarColorGhost;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Color : Ghost\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
			}
		}
	}

	/// <summary>
	/// Green is compared with blue 118/255, about 0.46, and full alpha.
	/// </summary>
	public void ComprarColorGreen(){
		ColorActual = DATOS.CargarCarroColor();
		if (ColorActual == (new Color(0f, 1f, 118f / 255f, 1f))) {
			MobileNativeMessage dialog = new MobileNativeMessage("+ Color", "This is the current color");
		} else {
			Costo = PrecioColorCarro;
			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("+ Color", "Color : Green\nNitro Coins: " + Costo, "Paint", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarColorGreen;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Color : Green\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
			}
		}
	}

	/// <summary>
	/// Each level method reloads the saved level name and reports it if it is already chosen.
	/// Otherwise it offers the level at its PrecioLevel price. The name string is the scene that
	/// Play later loads.
	/// </summary>
	public void ComprarLevel1(){
		LevelActual = DATOS.CargarLevel ();
		if (LevelActual == "level1") {
			MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
		} else {
			Costo = PrecioLevel1;
			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("Level", "Level : 1\nNitro Coins: " + Costo, "Ok", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarLevel1;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Level : 1\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
			}
		}
	}

	public void ComprarLevel2(){
		LevelActual = DATOS.CargarLevel ();
		if (LevelActual == "level2") {
			MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
		} else {
			Costo = PrecioLevel2;
			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("Level", "Level : 2\nNitro Coins: " + Costo, "Ok", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarLevel2;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Level : 2\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
			}
		}
	}

	public void ComprarLevel3(){
		LevelActual = DATOS.CargarLevel ();
		if (LevelActual == "level3") {
			MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
		} else {
			Costo = PrecioLevel3;
			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("Level", "Level : 3\nNitro Coins: " + Costo, "Ok", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarLevel3;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Level : 3\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
			}
		}
	}

	public void ComprarLevel4(){
		LevelActual = DATOS.CargarLevel ();
		if (LevelActual == "level4") {
			MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
		} else {
			Costo = PrecioLevel4;
			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("Level", "Level : 4\nNitro Coins: " + Costo, "Ok", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarLevel4;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Level : 4\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
			}
		}
	}

	public void ComprarLevel5(){
		LevelActual = DATOS.CargarLevel ();
		if (LevelActual == "level5") {
			MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
		} else {
			Costo = PrecioLevel5;
			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("Level", "Level : 5\nNitro Coins: " + Costo, "Ok", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarLevel5;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Level : 5\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
			}
		}
	}

	/// <summary>
	/// Levels 6 and 7 also need LifeNivel of at least 2 and 3 respectively. When both the coin and
	/// the life checks fail, two messages are created, one for each shortfall.
	/// </summary>
	public void ComprarLevel6(){
		LevelActual = DATOS.CargarLevel ();
		if (LevelActual == "level6") {
			MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
		} else {
			Costo = PrecioLevel6;
			if(PeldariaWallet >= Costo && LifeNivel >= 2){
				MobileNativeDialog dialog = new MobileNativeDialog("Level", "Level : 6\nNitro Coins: " + Costo, "Ok", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarLevel6;
			}else{
				if(Costo > PeldariaWallet){
					MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Level : 6\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
				}
				if(LifeNivel < 2){
					MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "You need at less 2 life");
				}
			}
		}
	}

	/// <summary>
	/// Same as level 6, but the Life minimum is 3.
	/// </summary>
	public void ComprarLevel7(){
		LevelActual = DATOS.CargarLevel ();
		if (LevelActual == "level7") {
			MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
		} else {
			Costo = PrecioLevel7;
			if(PeldariaWallet >= Costo && LifeNivel >= 3){
				MobileNativeDialog dialog = new MobileNativeDialog("Level", "Level : 7\nNitro Coins: " + Costo, "Ok", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarLevel7;
			}else{
				if(Costo > PeldariaWallet){
					MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Level : 7\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
				}
				if(LifeNivel < 3){
					MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "You need at less 3 life");
				}
			}
		}
	}

	/// <summary>
	/// Levels 8 to 10 have no Life requirement.
	/// </summary>
	public void ComprarLevel8(){
		LevelActual = DATOS.CargarLevel ();
		if (LevelActual == "level8") {
			MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
		} else {
			Costo = PrecioLevel8;
			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("Level", "Level : 8\nNitro Coins: " + Costo, "Ok", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarLevel8;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Level : 8\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
			}
		}
	}

	public void ComprarLevel9(){
		LevelActual = DATOS.CargarLevel ();
		if (LevelActual == "level9") {
			MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
		} else {
			Costo = PrecioLevel9;
			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("Level", "Level : 9\nNitro Coins: " + Costo, "Ok", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarLevel9;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Level : 9\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
			}
		}
	}

	public void ComprarLevel10(){
		LevelActual = DATOS.CargarLevel ();
		if (LevelActual == "level10") {
			MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
		} else {
			Costo = PrecioLevel10;
			if(PeldariaWallet >= Costo){
				MobileNativeDialog dialog = new MobileNativeDialog("Level", "Level : 10\nNitro Coins: " + Costo, "Ok", "Cancel");
				dialog.OnComplete += OnDialogCloseComprarLevel10;
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Not enough", "Level : 10\nNitro Coins: " + Costo + "\nYou need: " + (Costo - PeldariaWallet ) + " Nitro Coins more");
			}
		}
	}


	/// <summary>
	/// Plays the button sound and loads the scene named NitroCoins.
	/// </summary>
	public void ComprarNitroCoins(){
		am.boton.Play ();
		SceneManager.LoadScene ("NitroCoins");
	}

	#region Dialog Callbacks

	// Custom Event Listeners
	private void OnDialogCloseComprarLife(MNDialogResult result) {
		// Recomputes Costo from the cached LifeNivel with the same formula as ComprarLife, then
		// rechecks the limit and the wallet. This matters because other Comprar calls may have
		// changed Costo while the dialog was open.
		switch(result)
		{
		case MNDialogResult.YES:		
			if(LifeNivel == 1){
				Costo = PrecioLife;
			}else{
				Costo = PrecioLife * LifeNivel * (LifeNivel - 1);
			}
			if(LifeNivel < 4 && PeldariaWallet >= Costo){
				// The cost is passed negated, for example -50000 at level 2. GuardarVida receives
				// the cached level from before RefrescarUi reloads it.
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				PeldariaWalletText.text = DATOS.CargarPeldariaCoins().ToString();
				DATOS.GuardarVida(LifeNivel);
				RefrescarUi(); 
			}
			break;
		case MNDialogResult.NO:
			break;
		}	
	}

	private void OnDialogCloseComprarGas(MNDialogResult result) {
		// Repeats the ComprarGas pricing before saving. GuardarTanqueGasolina receives the cached
		// GasNivel from before the reload.
		switch(result)
		{
		case MNDialogResult.YES:		
			if(GasNivel == 25){
				Costo = PrecioGas;
			}else{
				int multiplo = 0;
				switch(GasNivel){
				case 50:
					multiplo = 2;
					break;
				case 75:
					multiplo = 3;
					break;
				}
				Costo = PrecioGas * multiplo * (multiplo - 1);
			}
			if(GasNivel < 100 && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				PeldariaWalletText.text = DATOS.CargarPeldariaCoins().ToString();
				DATOS.GuardarTanqueGasolina(GasNivel);
				RefrescarUi();
			}
			break;
		case MNDialogResult.NO:
			break;
		}	
	}

	private void OnDialogCloseComprarItem(MNDialogResult result) {
		// Repeats the ComprarItem pricing. The guard stays greater than 20 because item time falls
		// as it is upgraded.
		switch(result)
		{
		case MNDialogResult.YES:		
			if(ItemNivel == 35){
				Costo = PrecioItem;
			}else{
				int multiplo = 0;
				switch(ItemNivel){
				case 30:
					multiplo = 2;
					break;
				case 25:
					multiplo = 3;
					break;
				}
				Costo = PrecioItem * multiplo * (multiplo - 1);
			}
			if(ItemNivel > 20 && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				PeldariaWalletText.text = DATOS.CargarPeldariaCoins().ToString();
				DATOS.GuardarNivelItem(ItemNivel);
				RefrescarUi();
			}
			break;
		case MNDialogResult.NO:
			break;
		}	
	}

	private void OnDialogCloseSwitchNitroShield (MNDialogResult result) {
		// Rereads storage instead of using the cached NitroShield. It writes 0 when the value was
		// 1 and 1 for any other value, then RefrescarUi swaps the sprite.
		switch(result)
		{
		case MNDialogResult.YES:		
			NitroShield = DATOS.CargarNitroShield ();
			if (NitroShield == 1) {
				DATOS.GuardarNitroShield (0);
			} else {
				DATOS.GuardarNitroShield (1);
			}
			RefrescarUi ();
			break;
		case MNDialogResult.NO:
			break;
		}	
	}

	private void OnDialogCloseComprarColorOriginal(MNDialogResult result) {
		// Uses the Costo and ColorActual left by ComprarColorOriginal. If either the color check
		// or the wallet check fails, the message says it is the current color, even when coins
		// were the reason.
		switch(result)
		{
		case MNDialogResult.YES:		
			if(ColorActual != (new Color(255f, 255f, 255f, 255f)) && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				// The stored name is saved, not the Color. The other color callbacks save
				// BlackNigth, Rojo, Ghost and Green.
				DATOS.GuardarCarroColor("Original");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("+ Color", "This is the current color");
			}
			break;
		case MNDialogResult.NO:
			break;

		}	
	}

	private void OnDialogCloseComprarColorBlackNigth(MNDialogResult result) {
		// Same checks as the Original callback, against the black comparison color.
		switch(result)
		{
		case MNDialogResult.YES:		
			if(ColorActual != (new Color(0f, 0f, 0f, 255f)) && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				DATOS.GuardarCarroColor("BlackNigth");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("+ Color", "This is the current color");
			}
			break;
		case MNDialogResult.NO:
			break;

		}	
	}

	private void OnDialogCloseComprarColorRed(MNDialogResult result) {
		switch(result)
		{
		case MNDialogResult.YES:		
			if(ColorActual != (new Color(255f, 0f, 0f, 255f)) && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				DATOS.GuardarCarroColor("Rojo");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("+ Color", "This is the current color");
			}
			break;
		case MNDialogResult.NO:
			break;

		}	
	}

	private void OnDialogCloseComprarColorGhost(MNDialogResult result) {
		switch(result)
		{
		case MNDialogResult.YES:		
			if(ColorActual != (new Color(1f, 1f, 1f, 90f / 255f)) && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				DATOS.GuardarCarroColor("Ghost");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("+ Color", "This is the current color");
			}
			break;
		case MNDialogResult.NO:
			break;

		}	
	}

	private void OnDialogCloseComprarColorGreen(MNDialogResult result) {
		switch(result)
		{
		case MNDialogResult.YES:		
			if(ColorActual != (new Color(0f, 1f, 118f / 255f, 1f)) && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				DATOS.GuardarCarroColor("Green");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("+ Color", "This is the current color");
			}
			break;
		case MNDialogResult.NO:
			break;

		}	
	}
	
	private void OnDialogCloseComprarLevel1(MNDialogResult result) {
		// Relies on the LevelActual and Costo set by ComprarLevel1. A failed wallet check also
		// shows the current-level message.
		switch(result)
		{
		case MNDialogResult.YES:		
			if(LevelActual != ("level1") && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				// The saved string is also the scene name that Play passes to
				// SceneManager.LoadScene.
				DATOS.GuardarLevel("level1");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
			}
			break;
		case MNDialogResult.NO:
			break;
			
		}	
	}

	private void OnDialogCloseComprarLevel2(MNDialogResult result) {
		switch(result)
		{
		case MNDialogResult.YES:		
			if(LevelActual != ("level2") && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				DATOS.GuardarLevel("level2");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
			}
			break;
		case MNDialogResult.NO:
			break;
			
		}	
	}

	private void OnDialogCloseComprarLevel3(MNDialogResult result) {
		switch(result)
		{
		case MNDialogResult.YES:		
			if(LevelActual != ("level3") && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				DATOS.GuardarLevel("level3");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
			}
			break;
		case MNDialogResult.NO:
			break;
			
		}	
	}

	private void OnDialogCloseComprarLevel4(MNDialogResult result) {
		switch(result)
		{
		case MNDialogResult.YES:		
			if(LevelActual != ("level4") && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				DATOS.GuardarLevel("level4");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
			}
			break;
		case MNDialogResult.NO:
			break;
			
		}	
	}

	private void OnDialogCloseComprarLevel5(MNDialogResult result) {
		switch(result)
		{
		case MNDialogResult.YES:		
			if(LevelActual != ("level5") && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				DATOS.GuardarLevel("level5");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
			}
			break;
		case MNDialogResult.NO:
			break;
			
		}	
	}

	private void OnDialogCloseComprarLevel6(MNDialogResult result) {
		// Does not recheck LifeNivel, so the Life minimum is enforced only when ComprarLevel6
		// opens the dialog.
		switch(result)
		{
		case MNDialogResult.YES:		
			if(LevelActual != ("level6") && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				DATOS.GuardarLevel("level6");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
			}
			break;
		case MNDialogResult.NO:
			break;
			
		}	
	}

	private void OnDialogCloseComprarLevel7(MNDialogResult result) {
		// As with level 6, the Life minimum of 3 is checked only when ComprarLevel7 opens the
		// dialog.
		switch(result)
		{
		case MNDialogResult.YES:		
			if(LevelActual != ("level7") && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				DATOS.GuardarLevel("level7");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
			}
			break;
		case MNDialogResult.NO:
			break;
			
		}	
	}

	private void OnDialogCloseComprarLevel8(MNDialogResult result) {
		switch(result)
		{
		case MNDialogResult.YES:		
			if(LevelActual != ("level8") && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				DATOS.GuardarLevel("level8");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
			}
			break;
		case MNDialogResult.NO:
			break;
			
		}	
	}

	private void OnDialogCloseComprarLevel9(MNDialogResult result) {
		switch(result)
		{
		case MNDialogResult.YES:		
			if(LevelActual != ("level9") && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				DATOS.GuardarLevel("level9");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
			}
			break;
		case MNDialogResult.NO:
			break;
			
		}	
	}

	private void OnDialogCloseComprarLevel10(MNDialogResult result) {
		switch(result)
		{
		case MNDialogResult.YES:		
			if(LevelActual != ("level10") && PeldariaWallet >= Costo){
				DATOS.GuardarPeldariaCoins(Costo * (-1));
				DATOS.GuardarLevel("level10");
				RefrescarUi();
			}else{
				MobileNativeMessage dialog = new MobileNativeMessage("Level", "This is the current level");
			}
			break;
		case MNDialogResult.NO:
			break;
			
		}	
	}

	private void OnDialogCloseComprarPeldariaCoins(MNDialogResult result) {
		switch(result)
		{
		case MNDialogResult.YES:
			break;
		case MNDialogResult.NO:
			break;
			
		}	
	}




	//RESET PARA DEBUG
	
	public void ResetAll(){
		// Resets through DATOS and then refreshes, so caches and labels match the cleared data.
		DATOS.ResetAll ();
		RefrescarUi ();
	}
	
	public void FULL(){
		// Calls DATOS.FULL and refreshes afterwards so the cached fields follow the new saved
		// values.
		DATOS.FULL ();
		RefrescarUi ();
	}


	#endregion
}
