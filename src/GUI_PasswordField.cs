/*
 * Masked text entry at the snapped rectangle, with the typed text kept in content up to
 * ItemMaxChar characters.
 */
using UnityEngine ;

[System.Serializable]
public class GUI_PasswordField : GUI_Base 
{
	public string content = "";
	public int ItemMaxChar = 20; 
	public virtual void OnGUI() 
	{
		GUI.skin = GuiSkin;
		content = GUI.PasswordField(getRect(), content, '*', ItemMaxChar);
		
		
	}
	
}
