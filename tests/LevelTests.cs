/*
 * Drives level 3 (build index 4), which the base constructor builds anew for each test instance.
 * Each test uses Step, Esc presses or direct calls, then checks animator flags, active states, the
 * scene and saved progress. Time.timeScale and Application fields are static, so tests set the
 * values they read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests() : Level(3)
{
    [Fact]
    public void CollectableFloatsBothWaysAndIsTakenByAPlayerOnly()
    {
        foreach (float y in new[] { 1f, 2f, 1f, 0f })
        {
            Step(0, 10, 1f);
            Assert.Equal(new Vector3(6, y, 0), collectable.transform.localPosition);
        }
        // An untagged box at the collectable must not take it; blue at x 6 then does, as a new
        // touching pair.
        Make<BoxCollider2D>(6);
        Step(0, 10);
        Assert.True(collectable.gameObject.activeSelf);
        Step(6, 10);
        Assert.False(collectable.gameObject.activeSelf);
    }

    [Fact]
    public void MeteorFallsAtOnceThenEveryFrequencySeconds()
    {
        Step(0, 10, 0.01f);
        Step(0, 10, 0.01f);
        // So the next one found is new.
        GameObject.FindWithTag("Meteor").SetActive(false);
        // After the first meteor is hidden, no active one is expected through two half-second
        // frames, but one more small frame brings a new one at meteorPosition.
        Step(0, 10, 0.5f);
        Step(0, 10, 0.5f);
        Assert.Null(GameObject.FindWithTag("Meteor"));
        Step(0, 10, 0.01f);
        Assert.Equal(new Vector3(8, 10, 0), GameObject.FindWithTag("Meteor").transform.localPosition);
    }

    [Fact]
    public void MenuButtonsGoToTheMenuResumeQuitAndPlayASound()
    {
        AudioManager audio = Make<AudioManager>(0);
        audio.source = audio.gameObject.AddComponent<AudioSource>();
        audio.soundToPlay = new AudioClip();
        audio.PlayOnceAtStart();
        Assert.Equal(new[] { audio.soundToPlay }, audio.source.played);
        Make<ExitGame>(0).Exit();
        Assert.True(Application.quitRequested);
        Time.timeScale = 0f;
        Make<BackToMenu>(0).ResumeGame();
        Assert.Equal(1f, Time.timeScale);
        Time.timeScale = 0f;
        Make<BackToMenu>(0).ToMenu();
        Assert.Equal(("Menu", 1f), (SceneManager.GetActiveScene().name, Time.timeScale));
    }

    [Fact]
    public void CancelPausesAndResumesButKeepsACanvasWithoutOverlay()
    {
        Step(0, 10);
        cancel.Press();
        Assert.True(menu.canvas.activeSelf && menu.pauseOverlay.activeSelf && Time.timeScale == 0);
        cancel.Press();
        Assert.False(menu.canvas.activeSelf || menu.pauseOverlay.activeSelf || Time.timeScale == 0);
        menu.canvas.SetActive(true);
        cancel.Press();
        Assert.True(menu.canvas.activeSelf);
    }

    [Theory]
    [InlineData(3, true, 0)]
    [InlineData(14, false, 0)]
    [InlineData(17, false, 3)]
    public void BothButtonsOpenTheDoorAndBothPlayersInItFinishTheLevel(int index, bool take, int next)
    {
        // A fresh folder means no levels.txt, so LoadLevels starts from thirty zeros unless
        // progress is saved first.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        if (next > 0)
        {
            SaveSystem.SaveLevels(new Levels(Enumerable.Repeat(next, 30).ToArray()));
        }
        // A second Level loads its own scene, which empties the engine's list, so the inherited
        // level's objects no longer run.
        Level level = new Level(index);
        level.Step(take ? 6 : 3, 10);
        level.Step(3, 10);
        Assert.True(level.door.buttonBlue.GetBool("ButtonPressed"));
        Assert.False(level.door.doorAnimator.GetBool("DoorOpen"));
        level.Step(3, 13);
        level.Step(20, 20);
        Assert.False(level.door.buttonBlue.GetBool("ButtonPressed"));
        // Finishing index 14, the last ship level, is expected to set entry 15, the first moon
        // level, to 1; index 17 with every entry at 3 keeps entry 18 at 3.
        Assert.Equal(new[] { take ? 3 : 2, Math.Max(next, 1) }, SaveSystem.LoadLevels()[index..(index + 2)]);
        Assert.Equal(index + 2, SceneManager.GetActiveScene().buildIndex);
    }
}
