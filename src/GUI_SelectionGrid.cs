/*
 * Shows content as a grid of buttons, elementsInRow per row, and keeps the selected index in a
 * private field between GUI passes.
 */
using UnityEngine ;

[System.Serializable]
public class GUI_SelectionGrid : GUI_Base 
{
	public int elementsInRow = 1;
	public GUIContent[] content = new GUIContent[]{new GUIContent(string.Empty)};
	
	int selectedIndex = 0;
	public virtual void OnGUI() 
	{
		GUI.skin = GuiSkin;
		selectedIndex = GUI.SelectionGrid(getRect(), selectedIndex, content, elementsInRow);
			
	}
	
}
