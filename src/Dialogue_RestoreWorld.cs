/*
 * On Return, hides the old dialogue text, background and ground and shows the new text and ground
 * in the same frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Dialogue_RestoreWorld : MonoBehaviour
{
    public GameObject oldText;
    public GameObject newText;
    public GameObject oldGround;
    public GameObject newGround;
    public GameObject oldBg;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            Navigate();
        }
    }

    public void Navigate()
    {
        oldText.SetActive(false);
        newText.SetActive(true);
        // Only the old background is hidden; nothing replaces it.
        oldBg.SetActive(false);
        oldGround.SetActive(false);
        newGround.SetActive(true);

    }
}
