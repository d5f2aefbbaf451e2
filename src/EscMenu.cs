/*
 * Toggles a pause screen on the Cancel action of this object's PlayerInput map.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class EscMenu : MonoBehaviour
{
    private InputControls inputControls;
    private InputActionMap currentActionMap;

    public GameObject canvas;
    public GameObject pauseOverlay;

    private void Awake()
    {
        inputControls = new InputControls();
        PlayerInput playerInput = GetComponent<PlayerInput>();
        currentActionMap = playerInput.currentActionMap;
    }
    private void Start()
    {
        // The handler fires on the press's started phase.
        currentActionMap.FindAction("Cancel").started += _ =>
        {
            Pause();
        };
    }

    private void Pause()
    {
        // Marks that this call just opened the menu, so the close check below does not immediately
        // undo it.
        int initial = 0;
        if (!canvas.activeSelf)
        {
            // Setting the time scale to 0 freezes time-scaled gameplay while the menu is open.
            Time.timeScale = 0f;
            canvas.SetActive(true);
            
            pauseOverlay.SetActive(true);
            initial = 1;
        }
        
        // Closes the menu only when both the canvas and the overlay are active and this same call
        // did not just open them.
        if(canvas.activeSelf && pauseOverlay.activeSelf && initial == 0)
        {
            canvas.SetActive(false);
            pauseOverlay.SetActive(false);
            Time.timeScale = 1f;
        }
    }
}
