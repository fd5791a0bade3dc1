// The start: plays the engine's part for the scripts in src/ on the stand-in in stubs/. It builds a
// small scene, sends the messages that the engine would send, frame by frame, and prints what happened.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Camera.main = new GameObject("Main Camera").AddComponent<Camera>();

		// Six items one unit wide side by side: the content is 6 wide, the view 4, so it scrolls 2.
		GameObject content = new GameObject("Content");
		for (int i = 0; i < 6; i++)
		{
			Transform item = new GameObject("Item " + i).transform;
			item.position = new Vector3(i - 1.5f, 0);
			item.parent = content.transform;
		}
		EasyScrolling scrolling = content.AddComponent<EasyScrolling>();
		scrolling.ClickableView = new Rect(-2, -1, 4, 2);
		content.SendMessage("Start");
		Console.WriteLine("Start: content at " + content.transform.position);

		// A press inside the view, a drag to the left past the content's end, a release.
		Frame(content, "press at x 0", 0, true);
		for (int x = -1; x >= -4; x--)
			Frame(content, "drag to x " + x, x, true);
		Frame(content, "release", -4, false);
		for (int i = 1; i <= 20; i++)
			Frame(content, "spring back, frame " + i, -4, false);
		content.SendMessage("OnDrawGizmosSelected");

		GameObject gui = new GameObject("GUI");
		test_gui sizing = gui.AddComponent<test_gui>();
		sizing.guit = gui.AddComponent<GUITexture>();
		gui.SendMessage("Start");
		gui.SendMessage("Update");
		Console.WriteLine("test_gui at " + Screen.width + " x " + Screen.height + ": pixelInset " + sizing.guit.pixelInset);

		GameObject web = new GameObject("Web");
		web.AddComponent<webspace>();
		web.SendMessage("Start");
		web.SendMessage("Update");
		Console.WriteLine("webspace: Start and Update sent");

		Sprite<EasySprite_8bit_gb>(effect => effect._Offset = 2, "_Alpha", "_Size", "_Offset2");
		Sprite<EasySprite_Additive>(effect => effect._Alpha = 0.5f, "_Alpha");
		Sprite<EasySprite_Clip>(effect => effect._ClipLeft = 0.25f, "_ClipLeft", "_ClipRight", "_ClipUp", "_ClipDown", "_Alpha");
	}

	/// <summary>
	/// A sprite with the effect: Start, a slider changed and an Update, then the effect's removal
	/// in the editor, outside play.
	/// </summary>
	static void Sprite<T>(Action<T> changeSlider, params string[] sent) where T : MonoBehaviour, new()
	{
		GameObject sprite = new GameObject(typeof(T).Name);
		Renderer renderer = sprite.AddComponent<Renderer>();
		T effect = sprite.AddComponent<T>();
		sprite.SendMessage("Start");
		Print(renderer, "Start", sent);
		changeSlider(effect);
		sprite.SendMessage("Update");
		Print(renderer, "slider changed, Update", sent);
		Application.isPlaying = false;
		Application.isEditor = true;
		sprite.SendMessage("OnDestroy");
		Application.isPlaying = true;
		Application.isEditor = false;
		Console.WriteLine(sprite.name + ", removed in the editor: shader " + renderer.sharedMaterial.shader.name);
	}

	static void Print(Renderer renderer, string step, string[] sent)
	{
		string line = renderer.gameObject.name + ", " + step + ": shader " + renderer.sharedMaterial.shader.name;
		foreach (string property in sent)
			line += ", " + property + " " + renderer.sharedMaterial.GetFloat(property);
		Console.WriteLine(line);
	}

	/// <summary>
	/// One frame with the mouse at world x on the view's line. The camera is at the origin with
	/// orthographicSize 5 on a 640-pixel-high screen: 64 pixels a unit.
	/// </summary>
	static void Frame(GameObject content, string step, float mouseX, bool held)
	{
		Input.SetMouse(new Vector3(Screen.width / 2 + 64 * mouseX, Screen.height / 2), held);
		content.SendMessage("Update");
		Console.WriteLine(step + ": content at " + content.transform.position);
	}
}
