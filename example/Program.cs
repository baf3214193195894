// Does the Unity player's part: builds a scene and plays its frames.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds one of three hand-made scenes named by the first argument, then plays one frame per line
/// read from standard input and prints each object's state after it. Main stops reading once some
/// script has set SceneManager.requestedScene or input runs out, and then prints that scene name.
/// Play relies on the scene's object order: scene[0] stands for the ground, scene[1] holds the
/// trigger collider and the last object holds Character_Controls. That order only fits the level
/// scene, so the land, leave and touch words apply only there.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        List<GameObject> scene = BuildScene(args[0]);
        // SceneManager is static, so a scene request made during any frame ends the loop before
        // the next line is read.
        while (SceneManager.requestedScene == null && Console.ReadLine() is string line)
        {
            Console.WriteLine(Play(scene, line));
        }
        Console.WriteLine(SceneManager.requestedScene);
    }

    public static string Play(List<GameObject> scene, string line)
    {
        // words[0] must be the frame length in seconds. For example, "0.1 W land" gives a 0.1
        // second frame with W held and a landing collision before the frame.
        string[] words = line.Split(' ');
        Character_Controls controls = scene.Last().GetComponent<Character_Controls>();
        Collision2D ground = new() { gameObject = scene[0] };
        // Collision callbacks run before the frame, so their effects are already in place when
        // Update runs.
        if (words.Contains("land"))
        {
            controls.OnCollisionEnter2D(ground);
        }
        if (words.Contains("leave"))
        {
            controls.OnCollisionExit2D(ground);
        }
        if (words.Contains("touch"))
        {
            controls.OnTriggerEnter2D(scene[1].GetComponent<Collider2D>());
        }
        // Only words that name a KeyCode become held keys, so the number and land, leave and touch
        // are dropped. A key missing from a line counts as released for that frame.
        PlayerLoop.Frame(scene, float.Parse(words[0]), words.Where(word => Enum.IsDefined(typeof(KeyCode), word)).Select(Enum.Parse<KeyCode>).ToArray());
        // Each object prints its name, " (off)" when inactive, then the first of these that it
        // has: sprite name, text, or total force with two decimals. For example, the player prints
        // "Player <-0.02, 1.00>".
        return string.Join(" | ", scene.Select(gameObject => (gameObject.name + (gameObject.activeSelf ? " " : " (off) ")
            + (gameObject.GetComponent<Image>()?.sprite.name ?? gameObject.GetComponent<Text>()?.text ?? gameObject.GetComponent<Rigidbody2D>()?.totalForce.ToString("F2"))).TrimEnd()));
    }

    public static List<GameObject> BuildScene(string sceneName)
    {
        // Clears a request left by an earlier scene, since SceneManager is static.
        SceneManager.requestedScene = null;
        if (sceneName == "Loading")
        {
            GameObject loading = new("Loading");
            LoadingAnimationScript animation = loading.AddComponent<LoadingAnimationScript>();
            loading.AddComponent<Image>().sprite = animation.sprite1 = new() { name = "sprite1" };
            animation.sprite2 = new() { name = "sprite2" };
            animation.sprite3 = new() { name = "sprite3" };
            animation.sprite4 = new() { name = "sprite4" };
            loading.AddComponent<LoadGame>().sceneString = "Dialogue";
            return [loading];
        }
        if (sceneName == "Dialogue")
        {
            // Text2, Text3 and NewGround start inactive, so at first only Text1's Dialogue_Control
            // gets Update calls.
            List<GameObject> dialogue = new[] { "Text1", "Text2", "Text3", "OldGround", "OldBg", "NewGround" }.Select(name => new GameObject(name)).ToList();
            Dialogue_Control control = dialogue[0].AddComponent<Dialogue_Control>();
            (control.oldText, control.newText) = (dialogue[0], dialogue[1]);
            Dialogue_RestoreWorld restore = dialogue[1].AddComponent<Dialogue_RestoreWorld>();
            (restore.oldText, restore.newText, restore.oldGround, restore.oldBg, restore.newGround) = (dialogue[1], dialogue[2], dialogue[3], dialogue[4], dialogue[5]);
            dialogue[2].AddComponent<Dialogue_SceneChange>().sceneString = "Level";
            dialogue[1].SetActive(false);
            dialogue[2].SetActive(false);
            dialogue[5].SetActive(false);
            return dialogue;
        }
        // Any name other than Loading or Dialogue builds the level scene. Its object order must
        // match the indices that Play uses.
        List<GameObject> level = new[] { "Ground", "Motherboard", "Clock", "Player" }.Select(name => new GameObject(name)).ToList();
        level[0].tag = "GroundObjs";
        level[1].AddComponent<Collider2D>();
        level[3].AddComponent<Rigidbody2D>();
        level[3].AddComponent<Character_Controls>().nextScene = "Level2";
        level[3].AddComponent<CrashGame>();
        Timer timer = level[3].AddComponent<Timer>();
        timer.gameOverScene = "GameOver";
        timer.displayText = level[2].AddComponent<Text>();
        return level;
    }
}
