/*
 * Multi-line text editing at the snapped rectangle, with the text kept in content.
 */
using UnityEngine ;

[System.Serializable]
public class GUI_TextArea : GUI_Base 
{
	public string content = string.Empty;
	public virtual void OnGUI() 
	{
		GUI.skin = GuiSkin;
		content = GUI.TextArea(getRect(), content);

	}
	
}
