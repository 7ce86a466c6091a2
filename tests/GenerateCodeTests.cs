/*
 * Builds GUI components on one object, runs one Update, and checks what CollectGuiInfo hands to
 * ShowGuiInfo. CollectGuiInfo turns the object's components into script text, numbering them
 * item0, item1 and so on in the order they were added. The asserts check separate pieces of that
 * text, so they do not depend on what lies between them.
 */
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
		// The console must hold the generated code exactly once, with the newline that Debug.Log
		// adds.
		Assert.Equal(show.data + "\n", printed);
		// The button keeps its default ItemRect of (0, 0, 100, 50), so centring gives an offset of
		// 0 minus half the size: -50 across and -25 down.
		Assert.Contains("\tif(GUI.Button(Rect(Screen.width/2 + -50, Screen.height/2 + -25, 100, 50), item0))", show.data);
		// The window is item1 and takes window id 1, its first on this object.
		Assert.Contains("\twin1Rect = GUI.Window(1, win1Rect, fillWindow, win1);\n", show.data);
		Assert.Contains("function Awake() { \n\twin1Rect = Rect(0, 0, 100, 50);\n}", show.data);
		// With objects = 2, the window takes the next two items into its case 1. The label snaps
		// to the right and bottom edges: -10 - 100 gives width-110, and -20 - 50 gives height-70.
		Assert.Contains("\t\tcase 1:\n\t\t\tGUI.Label(Rect(Screen.width-110, Screen.height-70, 100, 50), item1);\n"
			+ "\t\t\titem2value = GUI.Toggle(Rect(0, 0, 100, 50), item2value, item2);\n\t\t\tbreak;\n", show.data);
		Assert.Contains("private var item2value = false;\n", show.data);
		// The text field comes after the window's two items, so it is drawn outside the window,
		// with the default length limit of 20.
		Assert.Contains("\titem3 = GUI.TextField(Rect(0, 0, 100, 50), item3, 20);\n}", show.data);

		// The code has not changed, so ShowGuiInfo prints nothing on the second Update.
		Assert.Equal("", Host.Run(gui, "Update"));
	}

	[Fact]
	public void EachOtherKindGeneratesItsCall()
	{
		GameObject gui = new GameObject("gui");
		gui.AddComponent<GUI_Box>().content = new GUIContent("Menu");
		gui.AddComponent<GUI_Image>().alpha = 0.5f;
		gui.AddComponent<GUI_PasswordField>().ItemMaxChar = 8;
		GUI_SelectionGrid grid = gui.AddComponent<GUI_SelectionGrid>();
		grid.elementsInRow = 2;
		grid.content = new[] { new GUIContent("A"), new GUIContent("B") };
		gui.AddComponent<GUI_TextArea>();
		gui.AddComponent<GUI_ToolBar>().content = new[] { new GUIContent("C"), new GUIContent("D") };
		gui.AddComponent<CollectGuiInfo>();
		ShowGuiInfo show = gui.AddComponent<ShowGuiInfo>();
		Host.Run(gui, "Update");

		Assert.Contains("public var item0 : GUIContent = GUIContent(\"Menu\");\n", show.data);
		Assert.Contains("\tGUI.Box(Rect(0, 0, 100, 50), item0);\n", show.data);
		// An image whose alpha is not 1 is drawn between a set of GUI.color and a reset to white.
		Assert.Contains("\tGUI.color = Color(1, 1, 1, 0.5);\n\tGUI.DrawTexture(Rect(0, 0, 100, 50), item1, ScaleMode.StretchToFill, true);\n\tGUI.color = Color.white;\n", show.data);
		Assert.Contains("\titem2 = GUI.PasswordField(Rect(0, 0, 100, 50), item2, \"*\"[0], 8);\n", show.data);
		Assert.Contains("public var item3 : GUIContent[] = [GUIContent(\"A\"),GUIContent(\"B\")];\n", show.data);
		Assert.Contains("\titem3selectedIndex = GUI.SelectionGrid(Rect(0, 0, 100, 50), item3selectedIndex, item3, 2);\n", show.data);
		Assert.Contains("\titem4 = GUI.TextArea(Rect(0, 0, 100, 50), item4);\n", show.data);
		// The toolbar's call is followed by a check of GUI.changed, which the GUI tests see as the
		// printed index.
		Assert.Contains("\titem5selectedIndex = GUI.Toolbar(Rect(0, 0, 100, 50), item5selectedIndex, item5);\n\tif(GUI.changed){", show.data);
	}

	[Fact]
	public void AWindowBeforeTheLastIsFilledEndsItsFill()
	{
		GameObject gui = new GameObject("gui");
		// The second window falls within the first window's two items, so the first window's fill
		// ends early: its case 1 stays empty and the label goes to case 2.
		gui.AddComponent<GUI_Window>().objects = 2;
		gui.AddComponent<GUI_Window>().objects = 1;
		gui.AddComponent<GUI_Label>();
		gui.AddComponent<CollectGuiInfo>();
		ShowGuiInfo show = gui.AddComponent<ShowGuiInfo>();
		Assert.StartsWith("Window contain window, terminate fill previous window\n", Host.Run(gui, "Update"));
		Assert.Contains("\t\tcase 1:\n\t\t\tbreak;\n\t\tcase 2:\n\t\t\tGUI.Label(Rect(0, 0, 100, 50), item0);\n\t\t\tbreak;\n", show.data);
	}
}
