using UnityEngine;
using UnityEngine.SceneManagement;

// The "Loading" scene's script: every scene change passes through it.
public class Loading : MonoBehaviour {
	public static string LevelName; //the scene to go on to, set before "Loading" is loaded

	void Start () {
		GameConfigs.mee.ShowAd();
		SceneManager.LoadScene(LevelName);
	}
}
