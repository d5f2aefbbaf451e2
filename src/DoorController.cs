/*
 * Opens the door once both players' buttons are pressed, then, when both players touch the open
 * door, records the result of the current level and unlocks the next. The level index from
 * LevelChooser picks the ship row (0 to 14) or the moon row (15 to 29) of the saved progress. That
 * progress is loaded, changed, saved, and only then is NextLevel called.
 */
using UnityEngine;

public class DoorController : MonoBehaviour
{
    public Collider2D bluePlayerCollider;
    public Collider2D orangePlayerCollider;
    public Animator doorAnimator;
    public Animator buttonBlue;
    public Animator buttonOrange;
    public LevelChooser levelChooser;

    private Collider2D doorCollider;
    private void Awake()
    {
        doorCollider = GetComponent<BoxCollider2D>();
    }

    void Update()
    {
        // The door only ever opens here; releasing the buttons later does not close it.
        if (buttonBlue.GetBool("ButtonPressed") && buttonOrange.GetBool("ButtonPressed") )
        {
            doorAnimator.SetBool("DoorOpen", true);
        }

        if (doorAnimator.GetBool("DoorOpen") && doorCollider.IsTouching(bluePlayerCollider) && doorCollider.IsTouching(orangePlayerCollider))
        {
            int index = levelChooser.GetIndex();
            LoadChangeSaveLevels(index);
            levelChooser.NextLevel();
        }
    }

    private void LoadChangeSaveLevels(int index)
    {
        Levels levels = new Levels(SaveSystem.LoadLevels());
        // Any index of 30 or more changes nothing, but the unchanged progress is still saved.
        if (index < 15)
        {
            // A collectable that is still active means it was not picked up, which records 2;
            // otherwise 3.
            if (LookForCollectable())
            {
                levels.ChangeShipProgress(index, 2);
            }
            else
            {
                levels.ChangeShipProgress(index, 3);
            }
            
            // The last ship level, index 14, unlocks moon level 0 instead of ship 15.
            if (index < 14)
            {
                // Only a level at 0 is set to 1, so a level that already has a higher value keeps
                // it.
                if (levels.GetShipProgressOnIndex(index + 1) == 0)
                {
                    levels.ChangeShipProgress(index + 1, 1);
                }
            }
            else
            {
                if (levels.GetMoonProgressOnIndex(0) == 0)
                {
                    levels.ChangeMoonProgress(0, 1);
                }
            }
        }
        else if (index >= 15 && index < 30)
        {
            // Shifts to the moon row, so index 20 becomes moon level 5.
            index = index - 15;
            if (LookForCollectable())
            {
                levels.ChangeMoonProgress(index, 2);
            }
            else
            {
                levels.ChangeMoonProgress(index, 3);
            }

            // Moon level 14 is last and unlocks nothing further.
            if (index < 14)
            {
                if (levels.GetMoonProgressOnIndex(index + 1) == 0)
                {
                    levels.ChangeMoonProgress(index + 1, 1);
                }
            }
        }
        SaveSystem.SaveLevels(levels);
    }

    private bool LookForCollectable()
    {
        // FindWithTag only finds active objects, so a collected, deactivated collectable counts as
        // absent.
        if (GameObject.FindWithTag("Collectable") == null)
        {
            return false;
        }
        return true;
    }
}
