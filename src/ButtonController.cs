/*
 * Mirrors contact between this object's box collider and the player's collider into the animator's
 * ButtonPressed flag every frame, which DoorController reads to decide when the door opens.
 */
using UnityEngine;

public class ButtonController : MonoBehaviour
{
    public Collider2D playerCollider;
    public Animator animator;
    public float buttonPressedDuration = 1f;

    private Collider2D buttonCollider;
    private float buttonPressedDurationCounter;
    private void Awake()
    {
        buttonCollider = GetComponent<BoxCollider2D>();
    }

    void Update()
    {
        // The flag is true only while contact lasts, so stepping off releases the button on the
        // next frame.
        if(buttonCollider.IsTouching(playerCollider))
        {
            animator.SetBool("ButtonPressed", true);
            buttonPressedDurationCounter = buttonPressedDuration;
        }

        else
        {
            animator.SetBool("ButtonPressed", false);
        }
    }
}
