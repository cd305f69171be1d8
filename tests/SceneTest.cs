using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part: each test starts on an empty scene, builds the objects a scene would hold and runs frames.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Reset();
	}

	protected static T Make<T>(string name = "object") where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>A tagged object with a box collider, at a position.</summary>
	protected static Collider Solid(string name, string tag, Vector3 position)
	{
		Collider c = Make<Collider>(name);
		c.gameObject.tag = tag;
		c.transform.position = position;
		return c;
	}

	/// <summary>Sets a field the way the scene's inspector would, public or serialized.</summary>
	protected static void Wire(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}

	/// <summary>Holds a key or button for one frame.</summary>
	protected static void Press(string keyOrButton)
	{
		Input.Press(keyOrButton);
		Engine.Frame();
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}
}
