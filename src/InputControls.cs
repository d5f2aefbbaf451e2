using UnityEngine.InputSystem;

// Unity generates this class from the game's input actions asset.
public class InputControls
{
    public InputActionMap Player = new InputActionMap("Player");

    public InputControls()
    {
        Player.AddAction("Cancel", binding: "<Keyboard>/escape");
    }
}
