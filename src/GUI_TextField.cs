/*
 * Single-line text entry at the snapped rectangle, with content holding the text up to ItemMaxChar
 * characters.
 */
using UnityEngine ;

[System.Serializable]
public class GUI_TextField : GUI_Base 
{
	public string content = string.Empty;
	public int ItemMaxChar = 20; 
	public virtual void OnGUI() 
	{
		GUI.skin = GuiSkin;
		content = GUI.TextField(getRect(), content, ItemMaxChar);
		
		
	}
	
}
