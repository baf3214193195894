using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadGame : MonoBehaviour
{
    public string sceneString;
    public float seconds = 5f;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        seconds -= Time.deltaTime;
		// seconds keeps falling below zero, so this stays true on later frames.
		if(seconds <= 0)
        {
            SceneManager.LoadScene(sceneString);
        }
	}
}
