/*
 * Counts seconds down each frame, shows the rounded value in displayText, and loads gameOverScene
 * once it reaches zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public float seconds = 25;
    public int secondsRounded = 25;
    public string gameOverScene;
    public Text displayText;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        seconds -= Time.deltaTime;
        // Rounds to nearest, so 0.4 seconds left already shows 0.
        secondsRounded = Mathf.RoundToInt(seconds);
        displayText.text = secondsRounded.ToString();

        if(seconds <= 0)
        {
            SceneManager.LoadScene(gameOverScene);
        }

    }

}
