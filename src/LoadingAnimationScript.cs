/*
 * Loops an Image through four sprites, changing every half second over 2 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingAnimationScript : MonoBehaviour
{
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    public Sprite sprite4;
    public float time = 2f;

    void Start()
    {
    }

    void Update()
    {
        time -= Time.deltaTime;
        // Later checks override earlier ones; at time 0.7 the result is sprite3.
        if (time <= 1.5f)
        {
            GetComponent<Image>().sprite = sprite2;
        }
        if (time <= 1)
        {
            GetComponent<Image>().sprite = sprite3;
        }
        if (time <= 0.5f)
        {
            GetComponent<Image>().sprite = sprite4;
        }
        if (time <= 0)
        {
            GetComponent<Image>().sprite = sprite1;
            // Adding 2 keeps the overshoot: -0.02 becomes 1.98, so sprite1 stays until 1.5.
            time += 2;
        }
    }
}
