using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's statics (Input, Camera.main, Application) are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScrollingTests
{
	public ScrollingTests()
	{
		// Two releases in a row clear both the held and previous-held flags, so a button state
		// left by an earlier test is not read as a press or release.
		Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
		Input.SetMouse(Vector3.zero, false);
		Input.SetMouse(Vector3.zero, false);
	}

	/// <summary>
	/// Content made of children one unit wide at the given positions, behind a view, started.
	/// </summary>
	static EasyScrolling Content(Rect view, params Vector3[] positions)
	{
		GameObject content = new GameObject("Content");
		foreach (Vector3 position in positions)
		{
			Transform item = new GameObject("Item").transform;
			item.position = position;
			item.parent = content.transform;
		}
		EasyScrolling scrolling = content.AddComponent<EasyScrolling>();
		scrolling.ClickableView = view;
		content.SendMessage("Start");
		return scrolling;
	}

	/// <summary>
	/// Six items side by side from x -1.5: 6 wide behind a view 4 wide, so the far end is offset 2.
	/// </summary>
	static EasyScrolling Row()
	{
		return Content(new Rect(-2, -1, 4, 2), new Vector3(-1.5f, 0), new Vector3(-0.5f, 0), new Vector3(0.5f, 0), new Vector3(1.5f, 0), new Vector3(2.5f, 0), new Vector3(3.5f, 0));
	}

	/// <summary>
	/// One frame with the mouse at a world point: 64 pixels a unit, the camera at the origin.
	/// </summary>
	static void Frame(EasyScrolling scrolling, float x, float y, bool held)
	{
		// 480 and 320 are half the 960 × 640 screen; 640 pixels over 2 × 5 units give 64 a unit,
		// so world x -1 is pixel 416.
		Input.SetMouse(new Vector3(480 + 64 * x, 320 + 64 * y), held);
		scrolling.gameObject.SendMessage("Update");
	}

	static void Drag(EasyScrolling scrolling, float fromX, float fromY, float toX, float toY)
	{
		Frame(scrolling, fromX, fromY, true);
		Frame(scrolling, toX, toY, true);
		Frame(scrolling, toX, toY, false);
	}

	/// <summary>
	/// The view spans y -1 to 1, so a press at y 3 is outside it; with horizontal scrolling off the
	/// drag also leaves x at 0.
	/// </summary>
	[Theory]
	[InlineData(0f, true, -1f)]
	[InlineData(3f, true, 0f)]
	[InlineData(0f, false, 0f)]
	public void DragMovesTheContentWhenItStartsInsideTheViewOnAnEnabledAxis(float pressY, bool horizontal, float expectedX)
	{
		EasyScrolling scrolling = Row();
		scrolling.EnableHorizontalScrolling = horizontal;

		Drag(scrolling, 0, pressY, -1, pressY);

		Assert.Equal(expectedX, scrolling.transform.position.x);
	}

	[Fact]
	public void ReleasePastTheStartSpringsBackOverFrames()
	{
		EasyScrolling scrolling = Row();

		Drag(scrolling, 0, 0, 1, 0);
		Assert.Equal(1f, scrolling.transform.position.x);
		// One frame after release the content is expected partway back, not snapped to 0.
		Frame(scrolling, 1, 0, false);
		Assert.InRange(scrolling.transform.position.x, 0.5f, 0.9f);
		for (int i = 0; i < 30; i++)
			Frame(scrolling, 1, 0, false);

		Assert.Equal(0f, scrolling.offset.x);
	}

	[Fact]
	public void WithoutElasticityADragPastTheFarEndIsHeldThere()
	{
		EasyScrolling scrolling = Row();
		scrolling.elasticity = false;

		Frame(scrolling, 0, 0, true);
		// Six wide behind four wide puts the far end at -2, where the drag to -5 stops.
		Frame(scrolling, -5, 0, true);

		Assert.Equal(-2f, scrolling.transform.position.x);
	}

	[Fact]
	public void AListGoingDownMeasuresItsHeightAndFollowsAVerticalDrag()
	{
		EasyScrolling scrolling = Content(new Rect(-2, -2, 4, 4), new Vector3(0, 0), new Vector3(0, -1), new Vector3(0, -2), new Vector3(0, -3), new Vector3(0, -4), new Vector3(0, -5));

		Drag(scrolling, 0, 0, 0, 1);

		Assert.Equal(6f, scrolling.ContentHeight);
		Assert.Equal(1f, scrolling.transform.position.y);
	}

	[Fact]
	public void GizmosDrawTheViewAndTheContent()
	{
		EasyScrolling scrolling = Row();
		Frame(scrolling, 0, 0, false);
		TextWriter console = Console.Out;
		StringWriter drawn = new StringWriter();
		Console.SetOut(drawn);
		try
		{
			scrolling.gameObject.SendMessage("OnDrawGizmosSelected");
		}
		finally
		{
			Console.SetOut(console);
		}

		// The blue line is 4 long, the view's width, and the green one 6, the content's, both at y
		// -1.
		Assert.Contains("Gizmo line (-2.00, -1.00, 0.00) to (2.00, -1.00, 0.00) in " + Color.blue, drawn.ToString());
		Assert.Contains("Gizmo line (-2.00, -1.00, 0.00) to (4.00, -1.00, 0.00) in " + Color.green, drawn.ToString());
		Assert.Equal(8, drawn.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
	}

	[Fact]
	public void TestGuiSizesItsTextureToTheScreenWidth()
	{
		GameObject gui = new GameObject("GUI");
		test_gui sizing = gui.AddComponent<test_gui>();
		sizing.guit = gui.AddComponent<GUITexture>();

		gui.SendMessage("Update");

		Assert.Equal(new Rect(0, 318.5f, 960, 640), sizing.guit.pixelInset);
	}
}
