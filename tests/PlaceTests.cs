using UnityEngine;
using Xunit;

// The engine stand-in's state is global, and some tests read the console: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlaceTests
{
	[Fact]
	public void GetRectSnapsToTheScreenEdgesAndCentre()
	{
		GUI_Base item = new GameObject("gui").AddComponent<GUI_Base>();
		Screen.width = 800;
		Screen.height = 600;
		item.snapHorizon = SnapHorizon.Right;
		item.snapVertical = SnapVertical.Bottom;
		item.ItemRect = new Rect(-10, -20, 100, 50);
		Rect rect = item.getRect();
		Assert.Equal((690f, 530f, 100f, 50f), (rect.x, rect.y, rect.width, rect.height));

		// An odd screen size is halved as an integer: 801 gives 400.
		Screen.width = 801;
		Screen.height = 601;
		item.snapHorizon = SnapHorizon.Center;
		item.snapVertical = SnapVertical.Middle;
		item.ItemRect = new Rect(5, 0, 100, 50);
		rect = item.getRect();
		Assert.Equal((355f, 275f), (rect.x, rect.y));
	}
}
