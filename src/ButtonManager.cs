/*
 * Keeps up to five colliders in a static array so buttons can be switched off and on together.
 */
using UnityEngine;

public static class ButtonManager
{

    private static BoxCollider[] boxes = new BoxCollider[5];

    public static void AddBox(BoxCollider box)
    {
        // Fills the first empty slot; when all five are taken the box is not stored.
        for(int i = 0; i < boxes.Length; i++)
        {
            if(boxes[i] == null)
            {
                boxes[i] = box; 
                break;
            }
        }
    }

    public static void LockButtons()
    {
        foreach(BoxCollider box in boxes)
        {
            // The null check skips empty slots, and with Unity's overloaded equality it also skips
            // destroyed colliders.
            if(box != null)
                box.enabled = false;
        }
    }

    public static void UnlockButtons()
    {
        foreach(BoxCollider box in boxes)
        {
            if(box != null)
                box.enabled = true;
        }
    }

    /// <summary>
    /// Empties every slot so a new set of buttons can be registered.
    /// </summary>
    public static void Clean()
    {
        for(int i = 0; i < boxes.Length; i++)
        {
            boxes[i] = null;
        }
    }
}
