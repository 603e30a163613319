/*
 * Drives the Upgrade and NitroCoins scenes. Each test seeds PlayerPrefs, opens a scene, clicks
 * buttons and answers the native dialog with YES or NO through Jugar. It then checks the
 * PeldariaWallet balance, label texts, button sprites and the next scene. A purchase changes the
 * wallet only after YES. Lives, color, level and the nitro or shield mode are checked again after
 * Play loads the race.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 16–22: the shop and the coins screen as the start builds them.
/// </summary>
public class TiendaTests : Partida
{
    static int Monedas => PlayerPrefs.GetInt("PeldariaWallet");

    /// <summary>
    /// Gives the override sprite name of the named button, used for the shop's switch and for the
    /// race's NitroAndShield button.
    /// </summary>
    static string ImagenNitroShield(string boton)
    {
        return Objeto(boton).GetComponent<Button>().image.overrideSprite.name;
    }

    [Fact]
    public void Job16_Etiquetas_de_la_tienda()
    {
        // Only the mode and the wallet are seeded, so the other labels show the start's defaults.
        PlayerPrefs.SetInt("NitroShield", 1);
        PlayerPrefs.SetInt("PeldariaWallet", 700);
        Abrir("Upgrade");
        Assert.Equal("Life 1/4", Texto("Life"));
        Assert.Equal("Gas 25/100 Lt.", Texto("Gas"));
        Assert.Equal("Item 35/20 Sec", Texto("Item"));
        Assert.Equal("700", Texto("PeldariaWalletText"));
        Assert.Equal("ImagenShield", ImagenNitroShield("SwitchNitroShield"));
    }

    [Fact]
    public void Job17_Comprar_vida_con_confirmacion_y_verla_en_la_carrera()
    {
        Abrir("Upgrade");
        // NO leaves FULL's 1000000 untouched; YES takes 25000, leaving 975000, and the race's Vida
        // text then shows 2.
        Jugar("click FULL", "click ComprarLife", "answer NO");
        Assert.Equal(1000000, Monedas);
        Assert.Equal("Life 1/4", Texto("Life"));
        Jugar("click ComprarLife", "answer YES");
        Assert.Equal(975000, Monedas);
        Assert.Equal("Life 2/4", Texto("Life"));
        Assert.Equal("975000", Texto("PeldariaWalletText"));
        Jugar("click Play");
        Assert.Equal("2", Texto("Vida"));
    }

    [Fact]
    public void Job18_Pintar_cobra_100_y_el_color_actual_no_se_cobra()
    {
        Abrir("Upgrade");
        // Painting costs 100 (1000000 to 999900); picking Ghost again is refused with no dialog,
        // and the race car gets white with alpha 90/255.
        Jugar("click FULL", "click ComprarColorGhost", "answer YES");
        Assert.Equal(999900, Monedas);
        Assert.Equal("Ghost", PlayerPrefs.GetString("Color"));
        Jugar("click ComprarColorGhost");
        Assert.Contains("Pop-up + Color: This is the current color", Salida);
        Assert.Null(MobileNativeDialog.abierto);
        Assert.Equal(999900, Monedas);
        Jugar("click Play");
        Assert.Equal(new Color(1, 1, 1, 90f / 255), Nicocar.GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void Job19_Comprar_nivel_y_jugarlo()
    {
        Abrir("Upgrade");
        // Level 2 costs 500, leaving 999500; buying it again is refused at no cost, and Play then
        // loads level2.
        Jugar("click FULL", "click ComprarLevel2", "answer YES");
        Assert.Equal(999500, Monedas);
        Jugar("click ComprarLevel2");
        Assert.Contains("Pop-up Level: This is the current level", Salida);
        Assert.Equal(999500, Monedas);
        Jugar("click Play");
        Assert.Equal("level2", Motor.Escena);
    }

    [Fact]
    public void Job20_Cambiar_a_escudo_cambia_el_boton_aqui_y_en_la_carrera()
    {
        Abrir("Upgrade");
        // The switch dialog names the new mode before YES saves NitroShield as 1.
        Jugar("click SwitchNitroShield");
        Assert.Contains("[SWITCH TO: SHIELD]", Salida);
        Jugar("answer YES");
        Assert.Equal(1, PlayerPrefs.GetInt("NitroShield"));
        Assert.Equal("ImagenShield", ImagenNitroShield("SwitchNitroShield"));
        Jugar("click Play");
        Assert.Equal("ImagenShield", ImagenNitroShield("NitroAndShield"));
    }

    [Fact]
    public void Job21_Navegacion_y_depuracion_de_la_tienda()
    {
        Abrir("Upgrade");
        Jugar("click FULL", "click ComprarLife", "answer YES");
        // ResetAll zeroes the shown wallet and puts Life back to 1/4; BORRRRRRAAAAAA zeroes the
        // saved wallet after FULL refilled it.
        Jugar("click ResetAll");
        Assert.Equal("0", Texto("PeldariaWalletText"));
        Assert.Equal("Life 1/4", Texto("Life"));
        Jugar("click FULL");
        Assert.Equal("1000000", Texto("PeldariaWalletText"));
        Jugar("click BORRRRRRAAAAAA");
        Assert.Equal(0, Monedas);
        Jugar("click ComprarNitroCoins");
        Assert.Equal("NitroCoins", Motor.Escena);
    }

    [Fact]
    public void Job22_La_pantalla_de_monedas_muestra_el_saldo_y_navega()
    {
        // The coins screen shows a seeded 321 and links to Upgrade and to level1.
        PlayerPrefs.SetInt("PeldariaWallet", 321);
        Abrir("NitroCoins");
        Assert.Equal("321", Texto("PeldariaWalletText"));
        Jugar("click Upgrade");
        Assert.Equal("Upgrade", Motor.Escena);
        Abrir("NitroCoins");
        Jugar("click Play");
        Assert.Equal("level1", Motor.Escena);
    }
}
