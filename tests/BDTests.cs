/*
 * Each test drives the save and load methods of its own component and reads PlayerPrefs directly,
 * so the expected values record the stored rules the race tests lean on, such as a 25 tank, 1 life
 * and item level 35.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The saved-data rules that the shop and the race rest on, through BD itself.
/// </summary>
public class BDTests : Partida
{
    /// <summary>
    /// xUnit builds a new instance of the test class for each test, so each test gets a fresh
    /// object.
    /// </summary>
    readonly BD bd = new GameObject("BD").AddComponent<BD>();

    /// <summary>
    /// The first save stores the value as given; each later one steps the value passed.
    /// </summary>
    static void Pasos(System.Action<int> guardar, string clave, int primero, params int[] pasoYResultado)
    {
        guardar(primero);
        Assert.Equal(primero, PlayerPrefs.GetInt(clave));
        // After the first value the arguments come in pairs, a value to save and then the value
        // expected, so their count must be even; tank trace: 50 is kept as given, then 25→50,
        // 50→75, 75→100, 100→25 and 33→25.
        for (int i = 0; i < pasoYResultado.Length; i += 2)
        {
            guardar(pasoYResultado[i]);
            Assert.Equal(pasoYResultado[i + 1], PlayerPrefs.GetInt(clave));
        }
    }

    [Fact]
    public void El_tanque_sube_de_25_en_25_hasta_100_y_otro_valor_vuelve_a_25()
    {
        Pasos(bd.GuardarTanqueGasolina, "TanqueGasolina", 50, 25, 50, 50, 75, 75, 100, 100, 25, 33, 25);
    }

    [Fact]
    public void La_vida_sube_de_1_a_4_y_otro_valor_da_4()
    {
        Pasos(bd.GuardarVida, "Vida", 3, 1, 2, 2, 3, 3, 4, 4, 4, 0, 4);
    }

    [Fact]
    public void El_item_baja_de_35_a_20_y_otro_valor_vuelve_a_35()
    {
        Pasos(bd.GuardarNivelItem, "Item", 20, 35, 30, 30, 25, 25, 20, 20, 35);
    }

    [Fact]
    public void Cada_Cargar_guarda_su_valor_inicial()
    {
        Assert.Equal(25, bd.CargarTanqueGasolina());
        Assert.Equal(1, bd.CargarVida());
        Assert.Equal(35, bd.CargarNivelItem());
        Assert.Equal(new Color(255, 255, 255, 255), bd.CargarCarroColor());
        Assert.Equal("level1", bd.CargarLevel());
        Assert.Equal(0, bd.CargarHighScore() + bd.CargarPublicidad() + bd.CargarAudio() + bd.CargarNitroShield());
        Assert.Equal(0, bd.CargarPeldariaCoins());
        foreach (string clave in new[] { "TanqueGasolina", "Vida", "Item", "Color", "Level", "HighScore", "Publicidad", "Audio", "NitroShield" })
        {
            Assert.True(PlayerPrefs.HasKey(clave), clave);
        }
        Assert.Equal("Original", PlayerPrefs.GetString("Color"));
        // The balance loads as 0 without its PeldariaWallet key being written, unlike every key
        // checked above.
        Assert.False(PlayerPrefs.HasKey("PeldariaWallet"));
    }

    [Fact]
    public void GuardarPeldariaCoins_suma_al_saldo()
    {
        bd.GuardarPeldariaCoins(40);
        bd.GuardarPeldariaCoins(15);
        // A negative amount subtracts: 40 + 15 − 5 = 50.
        bd.GuardarPeldariaCoins(-5);
        Assert.Equal(50, bd.CargarPeldariaCoins());
    }
}
