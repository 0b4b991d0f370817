// Stand-in for the Unity engine's scene loading (namespace UnityEngine.SceneManagement): at the end
// of the frame every object not kept by DontDestroyOnLoad is destroyed, and the scene that the host
// registered under that name is built and woken.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string sceneName) => Host.nextScene = sceneName;
	}
}
