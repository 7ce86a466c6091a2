/*
 * Base for widgets drawn with Unity's immediate-mode GUI. Each subclass draws at the rectangle
 * getRect returns, which is anchored to a screen edge or centre by snapHorizon and snapVertical
 * and recomputed from the current screen size on every call.
 */
using UnityEngine;

[System.Serializable]
public class GUI_Base : MonoBehaviour
{
	public GUISkin GuiSkin; 
	public SnapHorizon snapHorizon = SnapHorizon.Left;
	public SnapVertical snapVertical = SnapVertical.Top;
	/// <summary>
	/// x and y are offsets from the snapped anchor, not absolute screen positions.
	/// </summary>
	public Rect ItemRect = new Rect(0, 0, 100, 50);
	public bool visibility = true;
	
	public virtual void show()
	{
		visibility = true;
		print("show");
		
	}
	public virtual void hide()
	{
		visibility = false;
	}
	public virtual Rect getRect()
	{
		Rect getRect = new Rect();
		// support different resolutions
		int height = Screen.height; 
		int width = Screen.width;
		getRect.height = ItemRect.height;
		getRect.width = ItemRect.width;
		switch(snapHorizon)
		{
			case SnapHorizon.Left:
			getRect.x = ItemRect.x;
			break;
			case SnapHorizon.Right:
			// For example, a screen width of 800 with ItemRect x -10 and width 100 gives 690, so
			// the right edge sits 10 pixels inside the screen.
			getRect.x = width + ItemRect.x - ItemRect.width;
			break;
			case SnapHorizon.Center:
			// width / 2 is integer division, so a width of 801 yields 400.
			getRect.x = width /2 - ItemRect.width / 2 + ItemRect.x;
			break;
		}
		switch(snapVertical)
		{
			case SnapVertical.Top:
				getRect.y = ItemRect.y;
				break;
			case SnapVertical.Bottom:
				getRect.y = height + ItemRect.y - ItemRect.height;
				break;
			case SnapVertical.Middle:
				getRect.y = height /2 - ItemRect.height / 2 + ItemRect.y;
				break;
			
		}
		return getRect;
	}
}
