// Where GUI_Base anchors an element across the screen.
public enum SnapHorizon { Left, Right, Center }
