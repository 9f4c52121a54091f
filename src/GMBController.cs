/*
 * A lazily created single instance keeps up to five button colliders so that menu code can disable
 * all of them at once and enable them again later. AddBtn fills the first empty slot, and once all
 * five are taken any further collider is dropped without notice.
 */
using UnityEngine;

public class GMBController 
{
	static GMBController instance;
	
	BoxCollider[] btns = new BoxCollider[5];
	
	public static GMBController Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new GMBController();
			}
			
			return instance;
		}
	}
	
	GMBController(){}

	public void AddBtn(BoxCollider box)
	{
		for(int i = 0; i < btns.Length; i++)
		{
			if(btns[i] == null)
			{
				btns[i] = box;
				break;
			}
		}
	}
	
	public void LockBtns()
	{
		// Empty slots stay null, which is why both loops check for null before touching a
		// collider.
		foreach(BoxCollider box in btns)
		{
			if(box != null)
				box.enabled = false;
		}	
	}
	
	public void UnlockBtns()
	{
		foreach(BoxCollider box in btns)
		{
			if(box != null)
				box.enabled = true;
		}	
	}
	
	public bool updateMG = true;
}
