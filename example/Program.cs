// The start: plays the engine's part for the scripts in src/, under the stand-in in stubs/.
using UnityEngine;

Screen.width = 800;
Screen.height = 600;
Time.deltaTime = 0.1f;

// A button, a window with a label in it, a toggle and a text field, with the generator and its receiver.
GameObject gui = new GameObject("GUI");
GUI_Button button = gui.AddComponent<GUI_Button>();
button.snapHorizon = SnapHorizon.Center;
button.snapVertical = SnapVertical.Middle;
button.content = new GUIContent("Start");
GUI_Window window = gui.AddComponent<GUI_Window>();
window.content = new GUIContent("Options");
window.ItemRect = new Rect(10, 10, 200, 150);
window.objects = 1;
gui.AddComponent<GUI_Label>().content = new GUIContent("Volume");
GUI_Toggle toggle = gui.AddComponent<GUI_Toggle>();
toggle.snapHorizon = SnapHorizon.Right;
toggle.ItemRect = new Rect(-10, 10, 100, 30);
toggle.content = new GUIContent("Sound");
GUI_TextField field = gui.AddComponent<GUI_TextField>();
field.snapVertical = SnapVertical.Bottom;
field.ItemRect = new Rect(10, -10, 200, 30);
gui.AddComponent<CollectGuiInfo>();
gui.AddComponent<ShowGuiInfo>();

// One frame with a click on the button: the generated code, then the drawn controls and "pressed".
Event.current = new Event { type = EventType.MouseUp, mousePosition = new Vector2(400, 300) };
gui.SendMessage("Update");
gui.SendMessage("OnGUI");

// A player that walks forward and jumps.
GameObject player = new GameObject("Player");
player.AddComponent<FPSInputController>();
Input.SetAxis("Vertical", 1);
Input.SetButton("Jump", true);
for (int frame = 1; frame <= 5; frame++)
{
	player.SendMessage("Update");
	Debug.Log("Player at " + player.transform.position);
}
