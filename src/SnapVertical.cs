// Where GUI_Base anchors an element down the screen.
public enum SnapVertical { Top, Bottom, Middle }
