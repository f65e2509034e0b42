using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test starts the engine afresh with the example's levels and a fixed random seed, loads its
// level and runs the first frame; it ends by checking that the engine logged no error.
public abstract class GameTest : IDisposable
{
	protected readonly string dataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

	protected GameTest(string level)
	{
		Engine.Reset(dataPath);
		Levels.Register();
		UnityEngine.Random.seed = 3;
		Load(level);
	}

	public void Dispose()
	{
		Assert.Equal(0, Engine.Errors);
	}

	protected static void Load(string level)
	{
		Engine.Load(level);
		Engine.Frame();
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static string Text(string name) { return Find(name).guiText.text; }

	protected static float Alpha(string name) { return Find(name).guiTexture.color.a; }

	protected static bool Logged(string line) { return Engine.Log.Contains(line); }

	protected static int Count(string line) { return Engine.Log.Count(l => l == line); }

	protected static void Key(string key)
	{
		Engine.KeyDown(key);
		Engine.Frame();
		Engine.KeyUp(key);
		Engine.Frame();
	}

	// A touch on the centre of a GUI object, lifted a frame later.
	protected static void Tap(string name)
	{
		Vector3 p = Find(name).transform.position;
		Engine.TouchDown(new Vector3(p.x * Screen.width, p.y * Screen.height, 0));
		Engine.Frame();
		Engine.TouchUp();
		Engine.Frame();
	}
}
