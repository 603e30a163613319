/*
 * Checks game rules across the Upgrade and level1 scenes: shop prices and caps, the life
 * requirement of levels 6 and 7, coins paid at game over, shield cost, ad frequency, touch
 * steering, pickups and traffic crashes. Many race tests open level1 and turn off the spawners
 * with SinTrafico, so only the objects the test places exist. Choque or Recoger then puts a car or
 * pickup on the player and advances one frame. Monedas reads the PeldariaWallet preference, so
 * each expected balance is seeded or derived from a known start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on: shop prices, caps and the life rule of levels 6 and 7, the game
/// over's bonuses and shield spend, the ad, the touch zones, the pickups and the traffic's crashes.
/// </summary>
public class ReglasTests : Partida
{
    static int Monedas => PlayerPrefs.GetInt("PeldariaWallet");

    /// <summary>
    /// Each row gives the buy button, its label, the text once full and three successive prices;
    /// FULL first fills the wallet so every buy is affordable. For Life, buys at 25000, 50000 and
    /// 150000 reach Life 4/4, and a fourth click gives a pop-up with no dialog.
    /// </summary>
    [Theory]
    [InlineData("ComprarLife", "Life", "Life 4/4", 25000, 50000, 150000)]
    [InlineData("ComprarGas", "Gas", "Gas 100/100 Lt.", 2500, 5000, 15000)]
    [InlineData("ComprarItem", "Item", "Item 20/20 Sec", 5000, 10000, 30000)]
    public void Cada_mejora_tiene_tres_precios_y_luego_esta_completa(string comprar, string etiqueta, string completa, int primero, int segundo, int tercero)
    {
        Abrir("Upgrade");
        Jugar("click FULL");
        foreach (int precio in new[] { primero, segundo, tercero })
        {
            int antes = Monedas;
            Jugar("click " + comprar);
            // The confirmation text must quote the price before YES, and the balance check then
            // proves exactly that price was taken.
            Assert.Contains("Nitro Coins: " + precio + " [", Salida);
            Jugar("answer YES");
            Assert.Equal(antes - precio, Monedas);
        }
        Assert.Equal(completa, Texto(etiqueta));
        Jugar("click " + comprar);
        Assert.Contains("Pop-up Full Upgraded", Salida);
        Assert.Null(MobileNativeDialog.abierto);
    }

    [Fact]
    public void Sin_monedas_dice_cuantas_faltan_y_no_abre_dialogo()
    {
        // With 1000 coins against a 2500 gas price, the pop-up reports the shortfall of 2500 minus
        // 1000, which is 1500.
        PlayerPrefs.SetInt("PeldariaWallet", 1000);
        Abrir("Upgrade");
        Jugar("click ComprarGas");
        Assert.Contains("Pop-up Not enough: Level 25 Lt. | Next level: 50 Lt. | Nitro Coins: 2500 | You need: 1500 Nitro Coins more", Salida);
        Assert.Null(MobileNativeDialog.abierto);
    }

    [Fact]
    public void Los_niveles_6_y_7_piden_2_y_3_vidas()
    {
        Abrir("Upgrade");
        // With one life, level 6 is refused; one Life purchase gives two lives, enough for level 6
        // but short of the three level 7 asks.
        Jugar("click FULL", "click ComprarLevel6");
        Assert.Contains("You need at less 2 life", Salida);
        Assert.Null(MobileNativeDialog.abierto);
        Jugar("click ComprarLife", "answer YES", "click ComprarLevel7");
        Assert.Contains("You need at less 3 life", Salida);
        Assert.Null(MobileNativeDialog.abierto);
        Jugar("click ComprarLevel6", "answer YES");
        Assert.Equal("level6", PlayerPrefs.GetString("Level"));
    }

    /// <summary>
    /// Rows give the score before the crash, the expected bonus and whether Giftiz appears: 19
    /// earns nothing, 20 prints Giftiz, 100 adds 50 and 10000 adds 8300, so the wallet equals score
    /// plus bonus.
    /// </summary>
    [Theory]
    [InlineData(19, 0, false)]
    [InlineData(20, 0, true)]
    [InlineData(100, 50, true)]
    [InlineData(10000, 8300, true)]
    public void El_fin_paga_cada_umbral_alcanzado(int puntos, int bono, bool giftiz)
    {
        // The record is set above every row's score, so the displayed high score stays 50000.
        PlayerPrefs.SetInt("HighScore", 50000);
        Abrir("level1");
        // The score is posted straight to the ScoreUpdate notification, and Choque then ends the
        // run.
        NotificationCenter.DefaultCenter().PostNotification(Ui, "ScoreUpdate", puntos);
        Choque();
        Assert.Equal(puntos + bono, Monedas);
        Assert.Equal(giftiz, Salida.Contains("Giftiz"));
        Assert.Equal("50000", Texto("HighScoreValue"));
    }

    [Fact]
    public void El_gasto_del_escudo_se_descuenta_del_saldo_guardado()
    {
        // Shield mode with 2500 coins; the presses and waits are expected to spend 2000, so the
        // balance ends at 2500 + 30 - 2000 = 530.
        PlayerPrefs.SetInt("NitroShield", 1);
        PlayerPrefs.SetInt("PeldariaWallet", 2500);
        Abrir("level1");
        SinTrafico();
        Jugar("click NitroAndShield", "wait 1", "click NitroAndShield", "wait 2");
        NotificationCenter.DefaultCenter().PostNotification(Ui, "ScoreUpdate", 30);
        Choque();
        Assert.Equal(2500 + 30 - 2000, Monedas);
        Assert.Contains("ShieldConsumo=2000", Salida);
    }

    [Fact]
    public void Un_anuncio_cada_tres_fines_por_choque()
    {
        // Three runs, each ending in a crash, must show exactly one ad line; Assert.Single fails
        // on zero or on two.
        for (int i = 0; i < 3; i++)
        {
            Abrir("level1");
            Choque();
        }
        Assert.Single(Salida.Split('\n'), l => l.StartsWith("AdBuddiz: ad shown"));
    }

    /// <summary>
    /// Touches at 399 and 601 move the car 0.16 left or right within 0.02 seconds, while 400
    /// through 600 inclusive leave it still; the comparison uses 3 decimals.
    /// </summary>
    [Theory]
    [InlineData(399, -0.16f)]
    [InlineData(400, 0)]
    [InlineData(600, 0)]
    [InlineData(601, 0.16f)]
    public void Solo_el_40_por_ciento_de_cada_lado_dirige(float x, float movimiento)
    {
        Abrir("level1");
        Jugar("touch " + x + " 0.02");
        Assert.Equal(movimiento, X, 3);
    }

    [Fact]
    public void Gasolina_llena_el_tanque_y_Gift_y_Coin_suman_en_su_rango()
    {
        // A tank of 50 and 3 seconds of driving; the Gasolina pickup then brings the slider back
        // to 50.
        PlayerPrefs.SetInt("TanqueGasolina", 50);
        Abrir("level1");
        SinTrafico();
        Jugar("wait 3");
        Recoger("Gasolina");
        Assert.Equal(50, Objeto("Gasolina").GetComponent<UnityEngine.UI.Slider>().value);
        Recoger("Gift");
        // Gift adds 10 to 99 points, shown as a plus sign and the score in the feedback text; Coin
        // then adds 100 to 499.
        Assert.InRange(Puntos, 10, 99);
        Assert.Equal("+" + Puntos, Texto("RetroAlimentacion"));
        int antes = Puntos;
        Recoger("Coin");
        Assert.InRange(Puntos - antes, 100, 499);
        // No clone names remain, so each pickup taken is gone in that same frame, and the feedback
        // text hides within a second.
        Assert.DoesNotContain(Motor.Objetos, o => o.name.EndsWith("(Clone)"));
        Jugar("wait 1");
        Assert.False(Visible("RetroAlimentacion"));
    }

    [Fact]
    public void PowerUp_y_GoldForce_convierten_los_choques_en_puntos_por_15_segundos()
    {
        Abrir("level1");
        SinTrafico();
        // Under PowerUp a crash gives 10 points, pushes the car sideways and destroys it within
        // 0.6 seconds, while the player survives and the camera music stays stopped until the 15
        // seconds end.
        Recoger("PowerUp");
        Assert.True(Visible("AnimacionPowerUp"));
        Assert.False(Camera.main.GetComponent<AudioSource>().isPlaying);
        GameObject carro = Choque();
        Assert.Equal(10, Puntos);
        Assert.NotEqual(0, carro.GetComponent<Rigidbody2D>().velocity.x);
        Jugar("wait 0.6");
        Assert.True(carro == null);
        Assert.True(Nicocar != null);
        Jugar("wait 15");
        Assert.False(Visible("AnimacionPowerUp"));
        Assert.True(Camera.main.GetComponent<AudioSource>().isPlaying);
        // GoldForce gives 15 per crash; once it runs out, a crash makes the Play object visible
        // again.
        Recoger("GoldForce");
        Assert.True(Visible("AnimacionGoldForce"));
        Choque();
        Assert.Equal(15, Puntos);
        Jugar("wait 15");
        Assert.False(Visible("AnimacionGoldForce"));
        Choque();
        Assert.True(Visible("Play"));
    }

    [Fact]
    public void Dos_carros_que_se_tocan_suman_20_cada_uno_y_se_destruyen()
    {
        Abrir("level1");
        SinTrafico();
        GameObject prefab = Ui.GeneradorEnemigos[0].Enemigo[0];
        // Two enemy cars turned 180 degrees and 0.5 apart touch at once: one frame scores 20 each
        // for 40 and sets Chocado, and both are gone within 0.5 seconds.
        GameObject a = Object.Instantiate(prefab, new Vector3(2, 5, 0), Quaternion.Euler(0, 0, 180));
        GameObject b = Object.Instantiate(prefab, new Vector3(2, 4.5f, 0), Quaternion.Euler(0, 0, 180));
        Motor.Avanzar();
        Assert.Equal(40, Puntos);
        Assert.True(a.GetComponent<Animator>().GetBool("Chocado"));
        Jugar("wait 0.5");
        Assert.True(a == null && b == null);
    }
}
