/*
 * A row of tab buttons built from content, whose chosen index is stored privately and logged when
 * GUI.changed is set.
 */
using UnityEngine ;

[System.Serializable]
public class GUI_ToolBar : GUI_Base 
{
	public GUIContent[] content = new GUIContent[]{new GUIContent(string.Empty)};
	
	int selectedToolBar = 0;
	public virtual void OnGUI() 
	{
		GUI.skin = GuiSkin;
		selectedToolBar = GUI.Toolbar(getRect(), selectedToolBar, content);
		if(GUI.changed)
			print(selectedToolBar);
	}
}
