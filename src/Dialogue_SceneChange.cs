using UnityEngine;
using UnityEngine.SceneManagement;

public class Dialogue_SceneChange : MonoBehaviour
{
    public string sceneString;
    
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            // sceneString must name a scene included in the build to load.
            SceneManager.LoadScene(sceneString);
        }
    }

}
