using UnityEngine;
using UnityEngine.SceneManagement;

public class Dialogue_Control : MonoBehaviour
{
    public GameObject oldText;
    public GameObject newText;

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

    /// <summary>
    /// Hides the current text and shows the next; both references must be assigned.
    /// </summary>
    public void Navigate()
    {
        oldText.SetActive(false);
        newText.SetActive(true);

    }

}
