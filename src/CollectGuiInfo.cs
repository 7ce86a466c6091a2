/*
 * Each frame, this turns the GUI_Base components on this GameObject into the source text of a
 * UnityScript GUI script and passes it on through a SetData message. Update walks the components
 * in order. It appends declarations to variables and immediate-mode calls to guidata. For items
 * that belong to a window, it writes the calls under a switch case in fillwindata and puts the
 * window's starting rectangle in awakedata. getRectString writes each position as an expression
 * anchored to the screen edges, and getTextString escapes labels for string literals. The pieces
 * are joined with the fixed header and tail texts, and resetData then clears every accumulator so
 * the next frame starts empty.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CollectGuiInfo : MonoBehaviour
{
    /// <summary>
    /// Statements for the body of the generated OnGUI, one for each component that is not inside a
    /// window.
    /// </summary>
    private string guidata;

    /// <summary>
    /// Declarations placed at the top of the generated script. Component names are built from item
    /// plus variablecount, and window names from win plus their windowId.
    /// </summary>
    private string variables;

    /// <summary>
    /// Next free number for item names. It is incremented once per emitted component, so a
    /// declaration and the call that uses it share the same number.
    /// </summary>
    private int variablecount;

    private string header;

    private string tail;

    /// <summary>
    /// How many of the following components still belong to the most recent window. While this is
    /// above zero, components are written into fillwindata instead of guidata.
    /// </summary>
    private int winitems;

    private string awakeheader;

    /// <summary>
    /// Statements for the generated Awake, one starting rectangle per window.
    /// </summary>
    private string awakedata;

    private string fillwinheader;

    /// <summary>
    /// The case labels and calls inside the generated fillWindow switch.
    /// </summary>
    private string fillwindata;

    private string fillwintail;

    /// <summary>
    /// Sets the fixed texts that frame the generated functions. guidata and variables are left to
    /// resetData, which Awake calls.
    /// </summary>
    public CollectGuiInfo()
    {
        this.header = "public var guiSkin : GUISkin; \n\nfunction OnGUI(){ \n\tGUI.skin = guiSkin;\n";
        this.tail = "}\n";
        this.awakeheader = "function Awake() { \n";
        this.awakedata = string.Empty;
        this.fillwinheader = "function fillWindow(winID : int) { \n\tswitch(winID){\n";
        this.fillwindata = string.Empty;
        // Closes fillWindow with a default case for unknown IDs, the end of the switch, and
        // GUI.DragWindow over a 10000 by 10000 rectangle so a drag from any point of the window
        // moves it.
        this.fillwintail = "\t\tdefault:\n\t\t\tDebug.Log(\"Default case reached\");\n\t}\n\tGUI.DragWindow (Rect (0,0, 10000, 10000));\n}";
    }

    /// <summary>
    /// Clears everything Update accumulates, including the item numbering and any pending window
    /// count. The constant header and tail texts are left as they are.
    /// </summary>
    public virtual void resetData()
    {
        this.guidata = string.Empty;
        this.variables = string.Empty;
        this.variablecount = 0;
        this.awakedata = string.Empty;
        this.fillwindata = string.Empty;
        this.winitems = 0;
    }

    /// <summary>
    /// Starts from empty accumulators before the first Update.
    /// </summary>
    public virtual void Awake()
    {
        this.resetData();
    }

    /// <summary>
    /// Rebuilds the whole script on every call. Components are handled in the order GetComponents
    /// returns them, so a window's items must directly follow the window. Example: a window with
    /// objects 2, followed by a Button, a Label and a Box, puts the Button and Label under the
    /// window's case, then a break, and the Box back in OnGUI.
    /// </summary>
    public virtual void Update()
    {
        Component[] components = GetComponents(typeof(GUI_Base));
        string guiString = string.Empty;
        // Empty handler bodies placed after buttons and toolbars. The Win variant has deeper
        // indentation because it sits inside a switch case.
        string BlockOfCode = "{\n\t//Implement Code Here\n\t}\n";
        string BlockOfCodeWin = "{\n\t\t\t//Implement Code Here\n\t\t\t}\n";
        foreach (Component component in components)
        {
            // Properties are read by name at run time, so every component handled here must expose
            // snapHorizon, snapVertical and ItemRect.
            string rectString = getRectString((SnapHorizon)UnityRuntimeServices.GetProperty(component, "snapHorizon"), (SnapVertical)UnityRuntimeServices.GetProperty(component, "snapVertical"), (Rect)UnityRuntimeServices.GetProperty(component, "ItemRect"));
            Type componentType = component.GetType();
            // Compares exact types, so a subclass of one of these types falls through to the final
            // branch.
            if (componentType == typeof(GUI_Box))
            {
                this.variables += "public var item" + this.variablecount + " : GUIContent = GUIContent(\"" + getTextString(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(component, "content"), "text")) + "\");\n";
                if (this.winitems == 0)
                {
                    // The post-increment runs after the number is written, so the declaration
                    // above and this call name the same variable. For example, with variablecount
                    // 3 both use item3 and the count becomes 4.
                    guiString = "\tGUI.Box(" + rectString + ", item" + this.variablecount++ + ");\n";
                }
                else
                {
                    this.fillwindata += "\t\t\tGUI.Box(" + rectString + ", item" + this.variablecount++ + ");\n";
                    // Counts this item off the window. When it was the window's last item, a break
                    // closes the window's case.
                    if (--this.winitems == 0)
                    {
                        this.fillwindata += "\t\t\tbreak;\n";
                    }
                }
            }
            else if (componentType == typeof(GUI_Button))
            {
                this.variables += "public var item" + this.variablecount + " : GUIContent = GUIContent(\"" + getTextString(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(component, "content"), "text")) + "\");\n";
                if (this.winitems == 0)
                {
                    guiString = "\tif(GUI.Button(" + rectString + ", item" + this.variablecount++ + "))" + BlockOfCode;
                }
                else
                {
                    this.fillwindata += "\t\t\tif(GUI.Button(" + rectString + ", item" + this.variablecount++ + "))" + BlockOfCodeWin;
                    if (--this.winitems == 0)
                    {
                        this.fillwindata += "\t\t\tbreak;\n";
                    }
                }
            }
            else if (componentType == typeof(GUI_Image))
            {
                this.variables += "public var item" + this.variablecount + " : Texture;\n";
                if (this.winitems == 0)
                {
                    // The component's alpha tints the texture. Color is reset to white afterwards
                    // so later controls are not tinted.
                    guiString = "\tGUI.color = Color(1, 1, 1, " + UnityRuntimeServices.GetProperty(component, "alpha") + ");\n\tGUI.DrawTexture(" + rectString + ", item" + this.variablecount++ + ", ScaleMode.StretchToFill, true);\n\tGUI.color = Color.white;\n";
                }
                else
                {
                    this.fillwindata += "\t\t\tGUI.color = Color(1, 1, 1, " + UnityRuntimeServices.GetProperty(component, "alpha") + ");\n\t\t\tGUI.DrawTexture(" + rectString + ", item" + this.variablecount++ + ", ScaleMode.StretchToFill, true);\n\t\t\tGUI.color = Color.white;\n";
                    if (--this.winitems == 0)
                    {
                        this.fillwindata += "\t\t\tbreak;\n";
                    }
                }
            }
            else if (componentType == typeof(GUI_Label))
            {
                this.variables += "public var item" + this.variablecount + " : GUIContent = GUIContent(\"" + getTextString(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(component, "content"), "text")) + "\");\n";
                if (this.winitems == 0)
                {
                    guiString = "\tGUI.Label(" + rectString + ", item" + this.variablecount++ + ");\n";
                }
                else
                {
                    this.fillwindata += "\t\t\tGUI.Label(" + rectString + ", item" + this.variablecount++ + ");\n";
                    if (--this.winitems == 0)
                    {
                        this.fillwindata += "\t\t\tbreak;\n";
                    }
                }
            }
            else if (componentType == typeof(GUI_PasswordField))
            {
                this.variables += "public var item" + this.variablecount + " : String = \"\";\n";
                if (this.winitems == 0)
                {
                    // The declaration holds a string that is reassigned from the control's return
                    // value each frame, so typed text persists. "*"[0] is the mask character as a
                    // UnityScript char.
                    guiString = "\titem" + this.variablecount + " = GUI.PasswordField(" + rectString + ", item" + this.variablecount++ + ", \"*\"[0], " + UnityRuntimeServices.GetProperty(component, "ItemMaxChar") + ");\n";
                }
                else
                {
                    this.fillwindata += "\t\t\titem" + this.variablecount + " = GUI.PasswordField(" + rectString + ", item" + this.variablecount++ + ", \"*\"[0], " + UnityRuntimeServices.GetProperty(component, "ItemMaxChar") + ");\n";
                    if (--this.winitems == 0)
                    {
                        this.fillwindata += "\t\t\tbreak;\n";
                    }
                }
            }
            else if (componentType == typeof(GUI_SelectionGrid))
            {
                // Selection grids and toolbars need two variables: a selected index that starts at
                // 0, and a GUIContent array built from each entry of content.
                this.variables += "private var item" + this.variablecount + "selectedIndex = 0;\n" + "public var item" + this.variablecount + " : GUIContent[] = [";
                foreach (object entry in (IEnumerable)UnityRuntimeServices.GetProperty(component, "content"))
                {
                    this.variables += "GUIContent(\"" + getTextString(UnityRuntimeServices.GetProperty(entry, "text")) + "\"),";
                }

                // Removes the comma after the last entry. With no entries the text ends in [ and
                // the result is an empty array [].
                this.variables = this.variables.TrimEnd(',') + "];\n";
                if (this.winitems == 0)
                {
                    guiString = "\titem" + this.variablecount + "selectedIndex = GUI.SelectionGrid(" + rectString + ", item" + this.variablecount + "selectedIndex, item" + this.variablecount++ + ", " + UnityRuntimeServices.GetProperty(component, "elementsInRow") + ");\n";
                }
                else
                {
                    this.fillwindata += "\t\t\titem" + this.variablecount + "selectedIndex = GUI.SelectionGrid(" + rectString + ", item" + this.variablecount + "selectedIndex, item" + this.variablecount++ + ", " + UnityRuntimeServices.GetProperty(component, "elementsInRow") + ");\n";
                    if (--this.winitems == 0)
                    {
                        this.fillwindata += "\t\t\tbreak;\n";
                    }
                }
            }
            else if (componentType == typeof(GUI_TextArea))
            {
                this.variables += "public var item" + this.variablecount + " : String = \"\";\n";
                if (this.winitems == 0)
                {
                    guiString = "\titem" + this.variablecount + " = GUI.TextArea(" + rectString + ", item" + this.variablecount++ + ");\n";
                }
                else
                {
                    this.fillwindata += "\t\t\titem" + this.variablecount + " = GUI.TextArea(" + rectString + ", item" + this.variablecount++ + ");\n";
                    if (--this.winitems == 0)
                    {
                        this.fillwindata += "\t\t\tbreak;\n";
                    }
                }
            }
            else if (componentType == typeof(GUI_TextField))
            {
                this.variables += "public var item" + this.variablecount + " : String = \"\";\n";
                if (this.winitems == 0)
                {
                    guiString = "\titem" + this.variablecount + " = GUI.TextField(" + rectString + ", item" + this.variablecount++ + ", " + UnityRuntimeServices.GetProperty(component, "ItemMaxChar") + ");\n";
                }
                else
                {
                    this.fillwindata += "\t\t\titem" + this.variablecount + " = GUI.TextField(" + rectString + ", item" + this.variablecount++ + ", " + UnityRuntimeServices.GetProperty(component, "ItemMaxChar") + ");\n";
                    if (--this.winitems == 0)
                    {
                        this.fillwindata += "\t\t\tbreak;\n";
                    }
                }
            }
            else if (componentType == typeof(GUI_Toggle))
            {
                // The toggle's current value becomes its initial state. For a boolean, ToLower
                // turns True or False into the lowercase true or false literal.
                this.variables += "private var item" + this.variablecount + "value = " + UnityRuntimeServices.GetProperty(component, "value").ToString().ToLower() + ";\n" + "public var item" + this.variablecount + " : GUIContent = GUIContent(\"" + getTextString(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(component, "content"), "text")) + "\");\n";
                if (this.winitems == 0)
                {
                    guiString = "\titem" + this.variablecount + "value = GUI.Toggle(" + rectString + ", item" + this.variablecount + "value, item" + this.variablecount++ + ");\n";
                }
                else
                {
                    this.fillwindata += "\t\t\titem" + this.variablecount + "value = GUI.Toggle(" + rectString + ", item" + this.variablecount + "value, item" + this.variablecount++ + ");\n";
                    if (--this.winitems == 0)
                    {
                        this.fillwindata += "\t\t\tbreak;\n";
                    }
                }
            }
            else if (componentType == typeof(GUI_ToolBar))
            {
                this.variables += "private var item" + this.variablecount + "selectedIndex = 0;\n" + "public var item" + this.variablecount + " : GUIContent[] = [";
                foreach (object entry in (IEnumerable)UnityRuntimeServices.GetProperty(component, "content"))
                {
                    this.variables += "GUIContent(\"" + getTextString(UnityRuntimeServices.GetProperty(entry, "text")) + "\"),";
                }

                this.variables = this.variables.TrimEnd(',') + "];\n";
                if (this.winitems == 0)
                {
                    // The toolbar call is followed by an if(GUI.changed) stub where the selection
                    // change can be handled.
                    guiString = "\titem" + this.variablecount + "selectedIndex = GUI.Toolbar(" + rectString + ", item" + this.variablecount + "selectedIndex, item" + this.variablecount++ + ");\n" + "\tif(GUI.changed)" + BlockOfCode;
                }
                else
                {
                    this.fillwindata += "\t\t\titem" + this.variablecount + "selectedIndex = GUI.Toolbar(" + rectString + ", item" + this.variablecount + "selectedIndex, item" + this.variablecount++ + ");\n" + "\t\t\tif(GUI.changed)" + BlockOfCodeWin;
                    if (--this.winitems == 0)
                    {
                        this.fillwindata += "\t\t\tbreak;\n";
                    }
                }
            }
            else if (componentType == typeof(GUI_Window))
            {
                // A window that starts before the previous window's items have run out closes that
                // window's case early. The remaining count is then overwritten below.
                if (this.winitems > 0)
                {
                    Debug.Log("Window contain window, terminate fill previous window");
                    this.fillwindata += "\t\t\tbreak;\n";
                }

                // The objects property says how many of the following components belong to this
                // window.
                this.winitems = Convert.ToInt32(UnityRuntimeServices.GetProperty(component, "objects"));
                object winID = UnityRuntimeServices.GetProperty(component, "windowId");
                this.variables += "private var win" + winID + "Rect : Rect;\n" + "public var win" + winID + " : GUIContent = GUIContent(\"" + getTextString(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(component, "content"), "text")) + "\");\n";
                // Windows are drawn from OnGUI with fillWindow as their callback. The return value
                // of GUI.Window is stored back into the Rect variable so that dragging moves the
                // window, while the initial Rect is set once in Awake.
                guiString = "\twin" + winID + "Rect = GUI.Window(" + winID + ", win" + winID + "Rect, fillWindow, win" + winID + ");\n";
                this.awakedata += "\twin" + winID + "Rect = " + rectString + ";\n";
                // Opens this window's case, which the following items fill.
                this.fillwindata += "\t\tcase " + winID + ":\n";
            }
            else
            {
                Debug.Log("Not implement yet.");
            }

            // guiString stays empty for items placed in a window, so only top-level controls and
            // window calls reach OnGUI.
            this.guidata += guiString;
            guiString = string.Empty;
        }

        // The script is assembled in this order: declarations, OnGUI, Awake, then fillWindow.
        // SendMessage delivers the text to each component on this GameObject that has a SetData
        // method.
        this.transform.SendMessage("SetData", this.variables + this.header + this.guidata + this.tail + this.awakeheader + this.awakedata + this.tail + this.fillwinheader + this.fillwindata + this.fillwintail);
        // Clearing here means each frame's output reflects only the components present now, with
        // numbering restarting at item0.
        this.resetData();
    }

    /// <summary>
    /// Writes a Rect constructor as UnityScript text whose x and y follow the snap settings, so the
    /// generated layout keeps its distance from the chosen screen edge. Left and Top write the
    /// stored coordinate as is. Right and Bottom subtract the size from the coordinate and write
    /// the result relative to Screen.width or Screen.height. Center and Middle write an offset from
    /// half the screen. Width and height are written as plain numbers.
    /// </summary>
    public virtual string getRectString(SnapHorizon sh, SnapVertical sv, Rect itemRect)
    {
        string RectString = "Rect(";
        string Height = "Screen.height";
        string Width = "Screen.width";
        // Coordinates and sizes are converted to whole numbers before they are written.
        int X = UnityBuiltins.parseInt(itemRect.x);
        int Y = UnityBuiltins.parseInt(itemRect.y);
        int H = UnityBuiltins.parseInt(itemRect.height);
        int W = UnityBuiltins.parseInt(itemRect.width);
        if (sh == SnapHorizon.Left)
        {
            RectString = RectString + X;
        }
        else if (sh == SnapHorizon.Right)
        {
            // The format gives the offset an explicit sign. X 10 and W 100 give Screen.width-90,
            // and X equal to W gives Screen.width+0.
            RectString = RectString + (Width + (X - W).ToString("+0;-0"));
        }
        else if (sh == SnapHorizon.Center)
        {
            // This uses integer division. W 100 and X 10 give Screen.width/2 + -40, and an odd
            // width such as 101 halves to 50.
            RectString = RectString + (Width + "/2 + " + (-W / 2 + X));
        }

        RectString = RectString + ", ";
        if (sv == SnapVertical.Top)
        {
            RectString = RectString + Y;
        }
        else if (sv == SnapVertical.Bottom)
        {
            // Uses the same sign format as Right: Y 20 and H 50 give Screen.height-30.
            RectString = RectString + (Height + (Y - H).ToString("+0;-0"));
        }
        else if (sv == SnapVertical.Middle)
        {
            // Halves the height with integer division, as Center does for the width. H 50 and Y 0
            // give Screen.height/2 + -25.
            RectString = RectString + (Height + "/2 + " + (-H / 2 + Y));
        }

        RectString = RectString + (", " + W + ", " + H + ")");
        return RectString;
    }

    // The text as it stands inside a string literal of the generated code.
    public virtual string getTextString(object text)
    {
        // Backslashes are doubled before quotes are escaped, because the other order would also
        // double the backslash added for each quote. For example, a"b\ becomes a\"b\\.
        // Concatenating with "" turns a null text into an empty string.
        return ("" + text).Replace("\\", "\\\\").Replace("\"", "\\\"");
    }
}
