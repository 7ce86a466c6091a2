/*
 * Draws a text label at the snapped rectangle, and skips it while visibility is false.
 */
using UnityEngine;

[System.Serializable]
public class GUI_Label : GUI_Base
{
	public GUIContent content = new GUIContent(string.Empty);
	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		if(visibility)
			GUI.Label(getRect(), content);
	}
}
