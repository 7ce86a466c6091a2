using UnityEngine;
using Xunit;

public class GenerateCodeTests
{
	[Fact]
	public void CollectGuiInfoSendsTheCodeOfItsObjectToShowGuiInfo()
	{
		GameObject gui = new GameObject("gui");
		GUI_Button button = gui.AddComponent<GUI_Button>();
		button.snapHorizon = SnapHorizon.Center;
		button.snapVertical = SnapVertical.Middle;
		gui.AddComponent<GUI_Window>().objects = 2;
		GUI_Label label = gui.AddComponent<GUI_Label>();
		label.snapHorizon = SnapHorizon.Right;
		label.snapVertical = SnapVertical.Bottom;
		label.ItemRect = new Rect(-10, -20, 100, 50);
		gui.AddComponent<GUI_Toggle>();
		gui.AddComponent<GUI_TextField>();
		gui.AddComponent<CollectGuiInfo>();
		ShowGuiInfo show = gui.AddComponent<ShowGuiInfo>();

		string printed = Host.Run(gui, "Update");
		Assert.Equal(show.data + "\n", printed);
		Assert.Contains("\tif(GUI.Button(Rect(Screen.width/2 + -50, Screen.height/2 + -25, 100, 50), item0))", show.data);
		Assert.Contains("\twin1Rect = GUI.Window(1, win1Rect, fillWindow, win1);\n", show.data);
		Assert.Contains("function Awake() { \n\twin1Rect = Rect(0, 0, 100, 50);\n}", show.data);
		Assert.Contains("\t\tcase 1:\n\t\t\tGUI.Label(Rect(Screen.width-110, Screen.height-70, 100, 50), item1);\n"
			+ "\t\t\titem2value = GUI.Toggle(Rect(0, 0, 100, 50), item2value, item2);\n\t\t\tbreak;\n", show.data);
		Assert.Contains("private var item2value = false;\n", show.data);
		Assert.Contains("\titem3 = GUI.TextField(Rect(0, 0, 100, 50), item3, 20);\n}", show.data);

		Assert.Equal("", Host.Run(gui, "Update"));
	}
}
