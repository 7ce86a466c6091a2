using UnityEngine;

[System.Serializable]
public class GUI_Image : GUI_Base
{
	public Texture content;
	public float alpha;
	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		// The texture is stretched to fill the snapped rectangle, with alpha blending on and alpha as its transparency.
		Color color = GUI.color;
		GUI.color = new Color(color.r, color.g, color.b, alpha);
		GUI.DrawTexture(getRect(), content, ScaleMode.StretchToFill, true);
		GUI.color = color;
	}
}
