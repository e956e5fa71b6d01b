/*
 * Declares a private tk2dUIDropDownMenu field and empty Start and Update callbacks.
 */
using UnityEngine;


public class UmurSelected : MonoBehaviour 
{
	private tk2dUIDropDownMenu dropdownmenu;
	
	
	void Start () 
	{
	}
	
	void Update () 
	{		
		
	}
}
