// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): at the end of the frame the
// scene's objects go and the scene the start registered under that name is built.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Motor.PedirEscena(sceneName);
        }
    }
}
