/*
 * Draws content in a box at the snapped rectangle on each GUI pass.
 */
using UnityEngine ;

[System.Serializable]
public class GUI_Box : GUI_Base 
{
	public GUIContent content = new GUIContent(string.Empty);
	public virtual void OnGUI() 
	{
		GUI.skin = GuiSkin;
		GUI.Box(getRect(), content);
	}
	
}
