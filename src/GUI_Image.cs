using UnityEngine;

[System.Serializable]
public class GUI_Image : GUI_Base
{
	public Texture content;
	public float alpha;
	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		// The texture is stretched to fill the snapped rectangle, with alpha blending on.
		GUI.DrawTexture(getRect(), content, ScaleMode.StretchToFill, true, alpha );
	}
}
