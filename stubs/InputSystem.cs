// Stands in for Unity's input system; the keyboard is a device, so Press stands for its key.
namespace UnityEngine.InputSystem;

public class PlayerInput : MonoBehaviour
{
    public InputActionMap currentActionMap;
}

public class InputActionMap : Dictionary<string, InputAction>
{
    public InputActionMap(string name) { }
    public InputAction AddAction(string name, string binding) => this[name] = new InputAction();
    public InputAction FindAction(string actionNameOrId) => this.GetValueOrDefault(actionNameOrId);
}

public class InputAction
{
    public event Action<CallbackContext> started;
    public void Press() => started?.Invoke(default);
    public struct CallbackContext { }
}
