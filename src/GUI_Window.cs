/*
 * Draws a window at the snapped rectangle, and its contents come from fillWindow, which is empty
 * in this class.
 */
using UnityEngine;

[System.Serializable]
public class GUI_Window : GUI_Base
{
	public GUIContent content = new GUIContent(string.Empty);
	public virtual void Awake()
	{
		GUI_Window[] comp = GetComponents<GUI_Window>();
		int index = 0;
		foreach(GUI_Window c in comp)
		{
			// Ids not yet set are 0, so with two windows on an object the first to wake takes 1
			// and the second takes 2.
			index = Mathf.Max(index, c.windowId);
		}
		windowId = index + 1;	
	}
	private int windowId;
	
	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		GUI.Window(windowId, getRect(), fillWindow , content);
		
	}
	public virtual void fillWindow(int winId)
	{
		
	}
 	public int objects;
}
