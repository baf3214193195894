/*
 * Each test builds a scene through Program.BuildScene and then drives it frame by frame with
 * Program.Play lines. It checks the printed object states and SceneManager.requestedScene, which
 * BuildScene resets at the start of each test.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Tests
{
    List<GameObject> scene;

    string Play(string line) => Program.Play(scene, line);

    [Fact]
    public void WalkAndJumpOnlyWhenGrounded()
    {
        scene = Program.BuildScene("Level");
        Play("0.1 W land");
        Play("0.1 S land");
        Play("0.1 leave");
        // After leaving the ground, the first Space lifts the force's y total to 1.00. A second
        // Space after leaving again adds nothing, and only a new landing lets it reach 2.00.
        Assert.EndsWith("<-0.02, 1.00>", Play("0.1 Space"));
        Play("0.1 leave");
        Assert.EndsWith("<-0.02, 1.00>", Play("0.1 Space"));
        Play("0.1 land");
        Assert.EndsWith("<-0.02, 2.00>", Play("0.1 Space"));
    }

    [Fact]
    public void MotherboardLoadsNextSceneAndF9Crashes()
    {
        scene = Program.BuildScene("Level");
        // A collider on the ground object does not trigger the scene change, only the one on
        // Motherboard does.
        scene[3].GetComponent<Character_Controls>().OnTriggerEnter2D(scene[0].AddComponent<Collider2D>());
        Assert.Null(SceneManager.requestedScene);
        Play("0.1 touch");
        Assert.Equal("Level2", SceneManager.requestedScene);
        Assert.Throws<InvalidOperationException>(() => Play("0.1 F9"));
    }

    [Fact]
    public void CountdownToGameOver()
    {
        scene = Program.BuildScene("Level");
        // The clock reads 25 after 0.3 seconds and 24 after 0.7 seconds. The total then reaches
        // 24.9 with no game over, and crosses to 25.1 on the last frame.
        Assert.Contains("Clock 25", Play("0.3"));
        Assert.Contains("Clock 24", Play("0.4"));
        Play("24.2");
        Assert.Null(SceneManager.requestedScene);
        Play("0.2");
        Assert.Equal("GameOver", SceneManager.requestedScene);
    }

    [Fact]
    public void DialogueStepsOncePerReturn()
    {
        scene = Program.BuildScene("Dialogue");
        Play("0.1 Return");
        // Return held on two frames in a row is not a new press the second time, so the dialogue
        // advances only one step.
        Assert.StartsWith("Text1 (off) | Text2 | Text3 (off)", Play("0.1 Return"));
        Play("0.1");
        Assert.Equal("Text1 (off) | Text2 (off) | Text3 | OldGround (off) | OldBg (off) | NewGround", Play("0.1 Return"));
        Play("0.1");
        Play("0.1 Return");
        Assert.Equal("Level", SceneManager.requestedScene);
    }

    [Fact]
    public void LoadingAnimatesThenLoadsDialogue()
    {
        scene = Program.BuildScene("Loading");
        // Each 0.5 second frame advances one sprite, wrapping after sprite4. Time reaches 2.5,
        // then 4.9 without loading, then 5.1, when Dialogue is requested.
        foreach (string sprite in new[] { "sprite2", "sprite3", "sprite4", "sprite1", "sprite2" })
        {
            Assert.Equal("Loading " + sprite, Play("0.5"));
        }
        Play("2.4");
        Assert.Null(SceneManager.requestedScene);
        Play("0.2");
        Assert.Equal("Dialogue", SceneManager.requestedScene);
    }
}
