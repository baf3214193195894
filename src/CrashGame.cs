/*
 * Pressing F9 logs a message and then aborts the player process on purpose through Unity's
 * forced-crash utility.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Diagnostics;

public class CrashGame : MonoBehaviour
{

    void Start()
    {
    }

    void Update()
    {
        if(Input.GetKeyDown(KeyCode.F9))
        {
            Debug.Log("Manually Triggered Function 9 Crash");
            Utils.ForceCrash(ForcedCrashCategory.Abort);
        }
    }
}
