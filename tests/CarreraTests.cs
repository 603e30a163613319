/*
 * Each test opens level1, drives it with scripted input, waits or single Motor.Avanzar frames, and
 * then reads the scene back through tagged objects, UI texts and visibility, PlayerPrefs and the
 * text in Salida. The expected numbers lean on the start values that BDTests checks, such as a
 * 25-unit tank and item level 35.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 5–15: a race as the start builds it.
/// </summary>
public class CarreraTests : Partida
{
    static Animator Animacion => Nicocar.GetComponent<Animator>();

    static GameObject[] Con(params string[] tags)
    {
        // Unlike GameObject.Find, Con keeps inactive objects, so any object with a listed tag
        // counts.
        return Motor.Objetos.Where(o => tags.Contains(o.tag)).ToArray();
    }

    [Fact]
    public void Job05_El_toque_mueve_a_8_por_segundo_entre_los_bordes()
    {
        Abrir("level1");
        Jugar("touch 100 0.1");
        // The values fit 8 units a second held between −2.16 and 2.21: 0.1 s gives −0.8; 0.5 s
        // more would reach −4.8 and stops at −2.16; 0.6 s rightward would reach 2.64 and stops at
        // 2.21.
        Assert.Equal(-0.8f, X, 3);
        Jugar("touch 100 0.5");
        Assert.Equal(-2.16f, X, 3);
        Jugar("touch 500 0.5");
        Assert.Equal(-2.16f, X, 3);
        // A Began touch held for exactly one frame must set Der and clear Izq, and one frame with
        // no touch must clear Der again.
        Input.toques.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(900, 300) });
        Motor.Avanzar();
        Assert.True(Animacion.GetBool("Der"));
        Assert.False(Animacion.GetBool("Izq"));
        Input.toques.Clear();
        Motor.Avanzar();
        Assert.False(Animacion.GetBool("Der"));
        Jugar("touch 900 0.6");
        Assert.Equal(2.21f, X, 3);
    }

    [Fact]
    public void Job06_El_teclado_mueve_a_10_por_segundo_y_un_choque_termina_la_carrera()
    {
        Abrir("level1", teclado: true);
        Jugar("key -1 0.1");
        // At 10 a second: −1.0 after 0.1 s, −3.0 capped to −2.16 after 0.2 s more, then 2.84
        // capped to 2.21.
        Assert.Equal(-1.0f, X, 3);
        Jugar("key -1 0.2");
        Assert.Equal(-2.16f, X, 3);
        Jugar("key 1 0.5");
        Assert.Equal(2.21f, X, 3);
        Choque();
        // The test uses == rather than Assert.Null, since UnityEngine.Object's operator makes a
        // destroyed object equal null while the reference stays set.
        Assert.True(Nicocar == null);
        Assert.True(Visible("Play"));
    }

    [Fact]
    public void Job07_El_trafico_baja_por_sus_carriles_y_suma_al_pasar()
    {
        PlayerPrefs.SetInt("Vida", 4);
        Abrir("level1");
        Jugar("wait 4.5");
        GameObject[] carros = Con("CarroEnemigo");
        Assert.NotEmpty(carros);
        Assert.All(carros, c => Assert.InRange(c.transform.position.x, -2.16f, 2.21f));
        Assert.All(carros, c => Assert.True(c.transform.position.y > -7));
        float y = carros[0].transform.position.y;
        Motor.Avanzar();
        Assert.Equal(y - 0.1f, carros[0].transform.position.y, 3);
        Assert.True(Puntos > 0);
        Assert.Contains("Sound: CarroPasando", Salida);
    }

    [Fact]
    public void Job07_Los_huecos_mas_seguidos_que_1_segundo_duran_1_segundo_cada_uno()
    {
        Abrir("level1");
        GeneradorEnemigosEnLinea linea = Objeto("GeneradorEnemigosEnLinea").GetComponent<GeneradorEnemigosEnLinea>();
        linea.DelayTime = 0.5f;
        int[] framesApagado = new int[3];
        for (int frame = 0; frame < 500; frame++)
        {
            Motor.Avanzar();
            for (int i = 0; i < 3; i++)
            {
                // The count of consecutive inactive frames restarts at 0 on any active frame, so
                // 50 bounds each single gap, not their sum, here with DelayTime lowered to 0.5.
                framesApagado[i] = linea.GeneradorEnemigo[i].activeSelf ? 0 : framesApagado[i] + 1;
                Assert.InRange(framesApagado[i], 0, 50);
            }
        }
    }

    [Fact]
    public void Job08_La_pista_corre_a_su_rapidez()
    {
        Abrir("level1");
        Renderer pista = Objeto("Pista").GetComponent<Renderer>();
        Jugar("wait 0.7");
        // The offset is expected as the total Time.time times the current rapidez, mod 1, not as a
        // sum over both speeds: 0.7 × 0.5 = 0.35 here.
        Assert.Equal(Time.time * 0.5f % 1, pista.material.mainTextureOffset.y, 4);
        Jugar("click NitroAndShield", "wait 0.3");
        Assert.Equal(Time.time * 1.0f % 1, pista.material.mainTextureOffset.y, 4);
    }

    [Fact]
    public void Job09_Los_items_llegan_tras_el_nivel_guardado_y_luego_cada_nivel_mas_15()
    {
        Abrir("level1");
        string[] items = { "PowerUp", "GoldForce", "Gasolina", "Gift", "Coin" };
        // The waits bracket 35 s and 35 + 50 = 85 s, the item level plus 15 later; by 84.9 s the
        // first item must already be gone.
        Jugar("wait 34.9");
        Assert.Empty(Con(items));
        Jugar("wait 0.2");
        Assert.Single(Con(items));
        Jugar("wait 49.8");
        Assert.Empty(Con(items));
        Jugar("wait 0.2");
        Assert.Single(Con(items));
    }

    [Fact]
    public void Job10_Con_vidas_un_choque_resta_una_y_en_la_ultima_termina()
    {
        PlayerPrefs.SetInt("Vida", 2);
        Abrir("level1");
        GameObject carro = Choque();
        // With two lives, one crash leaves 1, shows −1 and destroys the car Choque returned; the
        // next crash, on the last life, ends the race.
        Assert.Equal("1", Texto("Vida"));
        Assert.Equal("-1", Texto("RetroAlimentacion"));
        Assert.True(Visible("RetroAlimentacion"));
        Assert.Contains("Sound: VidaMenos", Salida);
        Assert.True(carro == null);
        Choque();
        Assert.Contains("Sound: Choque", Salida);
        Assert.False(Camera.main.GetComponent<AudioSource>().isPlaying);
        Assert.True(Nicocar != null);
        // The car outlives the final crash briefly and must be gone within 0.3 s.
        Jugar("wait 0.3");
        Assert.True(Nicocar == null);
        Assert.True(Visible("Play"));
    }

    [Fact]
    public void Job11_La_gasolina_baja_1_por_segundo_y_a_cero_termina()
    {
        Abrir("level1");
        SinTrafico();
        Slider gasolina = Objeto("Gasolina").GetComponent<Slider>();
        // At 1 a second the 25 tank reads 24 after 1 s and 0 after 24 s more, which ends the race,
        // slows the track to 0.1 and stops a touch from changing X.
        Assert.Equal(25, gasolina.maxValue);
        Assert.Equal(25, gasolina.value);
        Jugar("wait 1");
        Assert.Equal(24, gasolina.value);
        Jugar("wait 24");
        Assert.Equal(0, gasolina.value);
        Assert.True(Visible("Play"));
        Assert.Equal(0.1f, Objeto("Pista").GetComponent<MovimientoPista>().rapidez);
        Jugar("touch 100 0.2");
        Assert.Equal(0, X);
    }

    [Fact]
    public void Job12_El_nitro_dobla_la_rapidez_5_segundos_y_paga_100()
    {
        Abrir("level1");
        SinTrafico();
        Jugar("click NitroAndShield");
        Assert.False(Visible("NitroAndShield") || Visible("Pause"));
        // Nitro doubles the speeds for 5 s, enemies from 5 to 10 and the track from 0.5 to 1.0,
        // then pays 100 points.
        Assert.All(Ui.GeneradorEnemigos.SelectMany(g => g.Enemigo), e => Assert.Equal(10, e.GetComponent<CarroEnemigo>().rapidez));
        Assert.Equal(1.0f, Objeto("Pista").GetComponent<MovimientoPista>().rapidez);
        Jugar("wait 5");
        Assert.Equal(100, Puntos);
        Assert.Equal("+100", Texto("RetroAlimentacion"));
        Assert.True(Visible("NitroAndShield") && Visible("Pause"));
        Assert.All(Ui.GeneradorEnemigos.SelectMany(g => g.Enemigo), e => Assert.Equal(5, e.GetComponent<CarroEnemigo>().rapidez));
    }

    [Fact]
    public void Job12_El_escudo_cuesta_1000_por_segundo_y_sin_monedas_se_niega()
    {
        PlayerPrefs.SetInt("NitroShield", 1);
        PlayerPrefs.SetInt("PeldariaWallet", 2500);
        Abrir("level1");
        SinTrafico();
        Jugar("click NitroAndShield");
        // Trace: 2500 less 1000 on the click is 1500, and less 1000 after 1 s is 500; the next
        // second cannot be paid, so the wallet text hides.
        Assert.Equal("1500", Texto("PeldariaWalletText"));
        Assert.True(Visible("PeldariaWalletText"));
        Choque();
        // Vida reads 1 and Play stays hidden, so the race goes on after the crash while the shield
        // is up.
        Assert.Equal("1", Texto("Vida"));
        Assert.False(Visible("Play"));
        Jugar("wait 1");
        Assert.Equal("500", Texto("PeldariaWalletText"));
        Jugar("wait 1");
        Assert.False(Visible("PeldariaWalletText"));
        // A new shield with 500 coins is refused, showing ShieldStatus for about a second with the
        // Denay sound.
        Jugar("click NitroAndShield");
        Assert.True(Visible("ShieldStatus"));
        Assert.Contains("Sound: Denay", Salida);
        Jugar("wait 1");
        Assert.False(Visible("ShieldStatus"));
    }

    [Fact]
    public void Job13_La_pausa_detiene_el_tiempo_y_Menu_lo_reanuda()
    {
        Abrir("level1");
        Slider gasolina = Objeto("Gasolina").GetComponent<Slider>();
        Jugar("click Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("||", Texto("PauseText"));
        Assert.True(Visible("Menu"));
        Assert.False(Visible("NitroAndShield"));
        // While paused, waiting 2 s and touching must change neither value read below, and the
        // tank stays at 25.
        Jugar("wait 2", "touch 100 0.2");
        Assert.Equal(25, gasolina.value);
        Assert.Equal(0, X);
        Jugar("click Pause");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("►", Texto("PauseText"));
        Assert.False(Visible("Menu"));
        Assert.True(Visible("NitroAndShield"));
        // Leaving for Menu from a pause must restore timeScale to 1.
        Jugar("click Pause", "click Menu");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Menu", Motor.Escena);
    }

    [Fact]
    public void Job14_Fin_de_carrera_guarda_monedas_record_y_bonos()
    {
        PlayerPrefs.SetInt("PeldariaWallet", 100);
        PlayerPrefs.SetInt("HighScore", 1000);
        Abrir("level1");
        NotificationCenter.DefaultCenter().PostNotification(Ui, "ScoreUpdate", 1200);
        Choque();
        // The wallet is the 100 saved, plus the 1200 score, plus 800 more; the record rises from
        // 1000 to 1200.
        Assert.Equal(100 + 1200 + 800, PlayerPrefs.GetInt("PeldariaWallet"));
        Assert.Equal(1200, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal("1200", Texto("HighScoreValue"));
        Assert.True(Visible("HighScoreValue"));
        Assert.Contains("Giftiz: mission complete", Salida);
        // Split gives one more part than there are matches, hence the −1 when counting three
        // pop-ups.
        Assert.Equal(3, Salida.Split("Pop-up Congratulations!").Length - 1);
        Assert.Contains("Sound: bonus", Salida);
        Assert.Contains("Analytics: gameOver PeldariaCoins=1200, ShieldConsumo=0", Salida);
        Assert.True(new[] { "Play", "Menu", "Upgrade", "Exit" }.All(Visible));
        Assert.False(Visible("NitroAndShield") || Visible("Pause"));
        Jugar("wait 0.3", "click Play");
        Assert.Equal("level1", Motor.Escena);
        Assert.True(Nicocar != null);
    }

    [Fact]
    public void Job15_RegistrarFin_envia_el_evento()
    {
        Abrir("level1");
        Jugar("click RegistrarFin");
        Assert.Contains("Analytics: gameOver potions=5, coins=100, activeWeapon=Weapon_102", Salida);
    }
}
