/*
 * A checkbox at the snapped rectangle whose on/off state is held in a private field between GUI
 * passes.
 */
using UnityEngine ;

[System.Serializable]
public class GUI_Toggle : GUI_Base 
{
	bool value = false;
	public GUIContent content = new GUIContent(string.Empty);
	public virtual void OnGUI() 
	{
		GUI.skin = GuiSkin;
		value = GUI.Toggle(getRect(), value, content);
		
		
	}
	
}
