using UnityEngine;
using UnityScript.Lang;
using Xunit;
using static Host;

// Each element sits at its default ItemRect, (0, 0, 100, 50) from the top left.
public class GuiTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test starts with a new, empty object.
	/// </summary>
	readonly GameObject gui = new GameObject("gui");

	string Pass(Event input = null)
	{
		return Run(gui, "OnGUI", input);
	}

	[Fact]
	public void ButtonPrintsPressedOnlyForAClickOnIt()
	{
		gui.AddComponent<GUI_Button>().content = new GUIContent("Start");
		// (50, 25) falls inside the 100 by 50 rect and (150, 25) falls outside it, so only the
		// first click prints pressed.
		Assert.Equal("Button (0, 0, 100, 50) Start\npressed\n", Pass(Click(50, 25)));
		Assert.Equal("Button (0, 0, 100, 50) Start\n", Pass(Click(150, 25)));
	}

	[Fact]
	public void HiddenLabelDrawsNothingUntilShown()
	{
		GUI_Label label = gui.AddComponent<GUI_Label>();
		label.content = new GUIContent("Score");
		label.hide();
		Assert.Equal("", Pass());
		label.show();
		Assert.Equal("Label (0, 0, 100, 50) Score\n", Pass());
	}

	[Fact]
	public void BoxDrawsItsContent()
	{
		gui.AddComponent<GUI_Box>().content = new GUIContent("Menu");
		Assert.Equal("Box (0, 0, 100, 50) Menu\n", Pass());
	}

	[Fact]
	public void ImageDrawsStretchedWithItsAlpha()
	{
		gui.AddComponent<GUI_Image>().alpha = 0.5f;
		Assert.Equal("DrawTexture (0, 0, 100, 50) StretchToFill 0.5\n", Pass());
		// After drawing, the image sets GUI.color back to white, so later controls are drawn
		// opaque.
		Assert.Equal(1, GUI.color.a);
	}

	[Fact]
	public void TextFieldKeepsTypedTextCutAtItemMaxChar()
	{
		GUI_TextField field = gui.AddComponent<GUI_TextField>();
		field.ItemMaxChar = 3;
		foreach (char c in "abcd")
			Pass(Key(c));
		Assert.Equal("abc", field.content);
	}

	[Fact]
	public void PasswordFieldKeepsTypedTextAndShowsItMasked()
	{
		GUI_PasswordField field = gui.AddComponent<GUI_PasswordField>();
		Pass(Key('x'));
		// Two characters typed give two mask characters, while content keeps the plain text.
		Assert.Equal("PasswordField (0, 0, 100, 50) **\n", Pass(Key('y')));
		Assert.Equal("xy", field.content);
	}

	[Fact]
	public void TextAreaKeepsTypedText()
	{
		GUI_TextArea area = gui.AddComponent<GUI_TextArea>();
		Pass(Key('h'));
		Pass(Key('i'));
		Assert.Equal("hi", area.content);
	}

	[Fact]
	public void ToggleFlipsOnEachClick()
	{
		gui.AddComponent<GUI_Toggle>().content = new GUIContent("Sound");
		// The toggle starts false, so the first click prints True.
		Assert.Equal("Toggle (0, 0, 100, 50) True Sound\n", Pass(Click(50, 25)));
		Assert.Equal("Toggle (0, 0, 100, 50) False Sound\n", Pass(Click(50, 25)));
	}

	[Fact]
	public void ToolBarKeepsTheClickedIndexAndPrintsItOnce()
	{
		gui.AddComponent<GUI_ToolBar>().content = new[] { new GUIContent("A"), new GUIContent("B") };
		// Two cells in one row of width 100 are 50 wide each: x = 75 gives (75 * 2 / 100) = cell
		// 1. A pass with no click leaves GUI.changed false, so the index is not printed again.
		Assert.Equal("Toolbar (0, 0, 100, 50) 1\n1\n", Pass(Click(75, 25)));
		Assert.Equal("Toolbar (0, 0, 100, 50) 1\n", Pass());
	}

	[Fact]
	public void SelectionGridKeepsTheClickedCell()
	{
		GUI_SelectionGrid grid = gui.AddComponent<GUI_SelectionGrid>();
		grid.elementsInRow = 2;
		grid.content = new[] { new GUIContent("A"), new GUIContent("B"), new GUIContent("C"), new GUIContent("D") };
		// Four cells, two to a row, make 2 rows of 25 high. y = 40 gives row (40 * 2 / 50) = 1,
		// and x = 75 gives column 1, so the cell is 1 * 2 + 1 = 3.
		Pass(Click(75, 40));
		Assert.Equal("SelectionGrid (0, 0, 100, 50) 3\n", Pass());
	}

	[Fact]
	public void WindowsTakeTheNextIdOnTheirObject()
	{
		GUI_Window first = gui.AddComponent<GUI_Window>();
		GUI_Window second = gui.AddComponent<GUI_Window>();
		second.content = new GUIContent("Options");
		// windowId is read by name, since it is not public. Ids count from 1 on each object.
		Assert.Equal(1, UnityRuntimeServices.GetProperty(first, "windowId"));
		Assert.Equal(2, UnityRuntimeServices.GetProperty(second, "windowId"));
		// The first window's default title prints as empty text.
		Assert.Equal("Window (0, 0, 100, 50) \nWindow (0, 0, 100, 50) Options\n", Pass());
	}
}
