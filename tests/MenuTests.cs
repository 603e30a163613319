/*
 * Drives the Menu scene through Partida's helpers. Each test opens a scene with Abrir and feeds
 * scripted lines such as "click X" or "wait N" to Jugar. It then checks saved PlayerPrefs, global
 * state (AudioListener.pause, Social.Active, Application.terminada), the scene name in
 * Motor.Escena and the captured console text in Salida. Partida resets the engine and output for
 * every test, so Salida holds only this test's output. Later assertions rely on the effects of
 * earlier clicks in the same test.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 1–4: the Menu as the start builds it.
/// </summary>
public class MenuTests : Partida
{
    /// <summary>
    /// Reads the name of the Audio button's override sprite, which tells the on image from the off
    /// image; Objeto returns null when no object is named Audio, so this line would then throw.
    /// </summary>
    static string ImagenAudio => Objeto("Audio").GetComponent<Button>().image.overrideSprite.name;

    [Fact]
    public void Job01_Audio_silencia_y_se_aplica_en_la_carrera()
    {
        Abrir("Menu");
        // One click saves 1 under the Audio key, pauses the listener and swaps the image; the
        // second click undoes all three.
        Jugar("click Audio");
        Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
        Assert.True(AudioListener.pause);
        Assert.Equal("ImagenAudioOff", ImagenAudio);
        Jugar("click Audio");
        Assert.Equal(0, PlayerPrefs.GetInt("Audio"));
        Assert.False(AudioListener.pause);
        Assert.Equal("ImagenAudioOn", ImagenAudio);
        // A third click mutes again before Play, so the pause still holding in level1 shows the
        // setting carries into the race.
        Jugar("click Audio", "click Play");
        Assert.Equal("level1", Motor.Escena);
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void Job02_Play_Games_guarda_record_y_logros_solo_con_sesion()
    {
        // The stored high score of 1200 is the value the leaderboard line reports later.
        PlayerPrefs.SetInt("HighScore", 1200);
        Abrir("Menu");
        Assert.IsType<PlayGamesPlatform>(Social.Active);
        Assert.Contains("AdBuddiz: publisher key YOUR_ADBUDDIZ_PUBLISHER_KEY", Salida);
        Assert.Contains("AdBuddiz: ads cached", Salida);
        Assert.False(Social.localUser.authenticated);
        // Before sign-in, these clicks report no achievements and no score.
        Jugar("click Achievements", "click Achievements", "click HighScore");
        Assert.Contains("Achievements: none", Salida);
        Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: no score", Salida);
        // After the trip through Credits, the same buttons report 1200 and three achievement ids;
        // carriage returns are stripped so the trailing newline matches.
        Jugar("click Credits", "click Menu", "click HighScore", "click Achievements");
        Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: 1200", Salida);
        Assert.Contains("Achievements: YOUR_ACHIEVEMENT_ID_1, YOUR_ACHIEVEMENT_ID_2, YOUR_ACHIEVEMENT_ID_3\n", Salida.Replace("\r", ""));
    }

    [Fact]
    public void Job03_HighScore_sin_sesion_avisa_y_con_sesion_muestra_el_ranking()
    {
        Abrir("Menu");
        Jugar("click HighScore");
        Assert.Contains("Pop-up !Warning: Could not log in Google Play Games Services", Salida);
        Assert.DoesNotContain("Leaderboard", Salida);
        Assert.DoesNotContain("Sound: SonidoBoton", Salida);
        // The second click must print the button sound and the leaderboard on adjacent lines.
        Jugar("click HighScore");
        Assert.Contains("Sound: SonidoBoton\nLeaderboard YOUR_LEADERBOARD_ID", Salida.Replace("\r", ""));
    }

    [Fact]
    public void Job04_Navegacion_del_menu()
    {
        Abrir("Menu");
        Jugar("click Upgrade");
        Assert.Equal("Upgrade", Motor.Escena);
        Abrir("Menu");
        Jugar("click Credits");
        Assert.Equal("Credits", Motor.Escena);
        Jugar("click Menu", "click Play");
        Assert.Equal("level1", Motor.Escena);
        Abrir("Menu");
        // Exit quits only after a delay: 0.16 seconds is too short and 0.02 more is enough, so the
        // delay lies between 0.16 and 0.18 seconds.
        Jugar("click Exit", "wait 0.16");
        Assert.False(Application.terminada);
        Jugar("wait 0.02");
        Assert.True(Application.terminada);
    }
}
