// Plays the first level as its host would.
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;

// Level 0 is scene build index 1, named "Level 1", because the list made in the constructor puts
// the menu at index 0.
Level level = new Level(0);
// The meteor check only sees active objects, so the inactive prefab made by the constructor never
// counts, only its clones.
void Show(string what) => Console.WriteLine($"{what}: buttons {level.door.buttonBlue.GetBool("ButtonPressed")} "
    + $"{level.door.buttonOrange.GetBool("ButtonPressed")}, door open {level.door.doorAnimator.GetBool("DoorOpen")}, "
    + $"collectable {level.collectable.gameObject.activeSelf}, meteor {GameObject.FindWithTag("Meteor") != null}, "
    + $"paused {level.menu.canvas.activeSelf}, time scale {Time.timeScale}, {SceneManager.GetActiveScene().name}");

// Blue stands on its button at x 3 and orange on its own at x 13; this first frame also wakes the
// components of every active object.
level.Step(3, 13);
Show("both on their buttons");
level.Step(6, 13);
level.cancel.Press();
Show("blue at the collectable, Esc");
level.cancel.Press();
level.Step(20, 20);
Show($"Esc, both in the door, saved {string.Join(",", SaveSystem.LoadLevels())}");

// A level's objects, with fields as Unity's inspector sets them.
public class Level
{
    public BoxCollider2D blue, orange;
    public DoorController door;
    public CollectableManager collectable;
    public EscMenu menu;
    public InputAction cancel;

    public Level(int index)
    {
        // Thirty-one scenes: "Menu" at 0, then "Level 1" to "Level 30", one for each entry in the
        // saved progress.
        SceneManager.scenesInBuild = Enumerable.Range(0, 31).Select(i => i == 0 ? "Menu" : "Level " + i).ToArray();
        // Loading comes before any object is made, because loading a scene here empties the
        // engine's object list.
        SceneManager.LoadScene(index + 1);
        blue = Make<BoxCollider2D>(0, "Player");
        orange = Make<BoxCollider2D>(10, "Player");
        Animator blueButton = Button(3, blue), orangeButton = Button(13, orange);
        door = Make<DoorController>(20);
        door.gameObject.AddComponent<BoxCollider2D>();
        door.bluePlayerCollider = blue;
        door.orangePlayerCollider = orange;
        door.doorAnimator = door.gameObject.AddComponent<Animator>();
        door.buttonBlue = blueButton;
        door.buttonOrange = orangeButton;
        door.levelChooser = door.gameObject.AddComponent<LevelChooser>();

        collectable = Make<CollectableManager>(6, "Collectable");
        // Only this collider is a trigger, so the engine reports trigger entries only for pairs
        // that include the collectable.
        collectable.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        // With speed 1 and one-second frames, the tests expect it to float from (6, 0, 0) through
        // y 1, 2, 1 and back to 0.
        collectable.startPosition = collectable.transform.localPosition;
        collectable.endPosition = new Vector3(6, 2, 0);
        collectable.speed = 1;

        DropMeteors dropper = Make<DropMeteors>(0);
        dropper.meteor = new GameObject { tag = "Meteor" };
        dropper.meteor.SetActive(false);
        dropper.meteorPosition = new Vector3(8, 10, 0);
        dropper.frequency = 1;

        // Not on the hidden canvas.
        menu = Make<EscMenu>(0);
        menu.canvas = new GameObject();
        menu.canvas.SetActive(false);
        menu.pauseOverlay = new GameObject();
        menu.pauseOverlay.SetActive(false);
        InputControls controls = new InputControls();
        menu.gameObject.AddComponent<PlayerInput>().currentActionMap = controls.Player;
        cancel = controls.Player.FindAction("Cancel");
    }

    /// <summary>
    /// The new object registers itself with the engine, so the returned component takes part from
    /// the next frame on.
    /// </summary>
    public static T Make<T>(float x, string tag = "Untagged") where T : Component, new()
    {
        GameObject o = new GameObject { tag = tag };
        o.transform.localPosition = new Vector3(x, 0, 0);
        return o.AddComponent<T>();
    }

    private static Animator Button(float x, Collider2D player)
    {
        ButtonController button = Make<ButtonController>(x);
        button.gameObject.AddComponent<BoxCollider2D>();
        button.playerCollider = player;
        return button.animator = button.gameObject.AddComponent<Animator>();
    }

    // No script moves the players: the host does.
    public void Step(float blueX, float orangeX, float deltaTime = 0.5f)
    {
        // Engine.Frame multiplies deltaTime by Time.timeScale, so while the game is paused a 0.5
        // step gives a delta time of 0.
        blue.transform.localPosition = new Vector3(blueX, 0, 0);
        orange.transform.localPosition = new Vector3(orangeX, 0, 0);
        Engine.Frame(deltaTime);
    }
}
