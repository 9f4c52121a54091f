/*
 * A button handler on the final screen that returns to the main menu.
 */
using UnityEngine;

public class FSBtns : MonoBehaviour 
{
	void Start () 
    {
	}
	
	void Update () 
    {
	}

    private void onOK()
    {
        GamePlay.Instance.ToMainMenu();
    }
}
