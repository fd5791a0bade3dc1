// A plain stand-in for the engine: only the part of the UnityEngine API that the scripts in src/,
// the example and the tests call. It renders and draws nothing. The host (the example or a test)
// builds the scene, feeds Input before each frame and sends the messages that the engine would send.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public class ExecuteInEditMode : Attribute
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max)
		{
		}
	}

	public struct Vector2
	{
		public float x, y;
		public static readonly Vector2 zero = new Vector2(0, 0);

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public static readonly Vector3 one = new Vector3(1, 1, 1);

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})");
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public static readonly Color blue = new Color { b = 1, a = 1 };
		public static readonly Color green = new Color { g = 1, a = 1 };

		public override string ToString()
		{
			return FormattableString.Invariant($"RGBA({r}, {g}, {b}, {a})");
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float MoveTowards(float current, float target, float maxDelta)
		{
			if (Math.Abs(target - current) <= maxDelta)
				return target;
			return current + Math.Sign(target - current) * maxDelta;
		}
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
	}

	/// <summary>
	/// As in a player; the host sets them to play a removal in the editor.
	/// </summary>
	public static class Application
	{
		public static bool isPlaying = true;
		public static bool isEditor = false;
		public static bool isLoadingLevel = false;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		static bool held, heldBefore;

		/// <summary>
		/// The host calls this once before each frame. Down and up are true only on the frame
		/// on which the left button changes.
		/// </summary>
		public static void SetMouse(Vector3 position, bool buttonHeld)
		{
			mousePosition = position;
			heldBefore = held;
			held = buttonHeld;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && held && !heldBefore;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && held;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && !held && heldBefore;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Writes each line that would be drawn to the console.
	/// </summary>
	public static class Gizmos
	{
		public static Color color;

		public static void DrawLine(Vector3 from, Vector3 to)
		{
			Console.WriteLine("Gizmo line " + from + " to " + to + " in " + color);
		}
	}

	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
					return (T)component;
			}
			return null;
		}

		/// <summary>
		/// Calls the method of that name, private ones too, on each component that has one.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method != null)
					method.Invoke(component, null);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Renderer renderer
		{
			get { return gameObject.GetComponent<Renderer>(); }
		}
	}

	public class MonoBehaviour : Component
	{
	}

	/// <summary>
	/// Positions are world positions; a child keeps its own when the parent moves.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 position;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public IEnumerator GetEnumerator()
		{
			return children.GetEnumerator();
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
	}

	/// <summary>
	/// Orthographic: the screen's centre is the camera's position, and Screen.height pixels span
	/// 2 × orthographicSize units.
	/// </summary>
	public class Camera : Component
	{
		public static Camera main;
		public float orthographicSize = 5;

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unitsPerPixel = 2 * orthographicSize / Screen.height;
			return transform.position + new Vector3((position.x - Screen.width / 2f) * unitsPerPixel, (position.y - Screen.height / 2f) * unitsPerPixel, position.z);
		}
	}

	public class Shader : Object
	{
		/// <summary>
		/// The built-in "Sprites/Default", or one declared by a .shader file beside the program;
		/// else null.
		/// </summary>
		public static Shader Find(string name)
		{
			if (name == "Sprites/Default")
				return new Shader { name = name };
			foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "*.shader", SearchOption.AllDirectories))
			{
				if (Regex.Match(File.ReadAllText(file), "Shader\\s+\"([^\"]*)\"").Groups[1].Value == name)
					return new Shader { name = name };
			}
			return null;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public Shader shader;

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public void SetFloat(string propertyName, float value)
		{
			floats[propertyName] = value;
		}

		public float GetFloat(string propertyName)
		{
			float value;
			floats.TryGetValue(propertyName, out value);
			return value;
		}
	}
}
