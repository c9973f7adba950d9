using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with no prefs, time running, a desktop platform, and the
/// console (where sounds and ads are logged) captured.
/// </summary>
public abstract class Scene
{
	protected StringWriter log = new StringWriter();

	protected Scene()
	{
		SceneManager.LoadScene("test");
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Console.SetOut(log);
	}

	protected static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// A button or music object: the script with the AudioSource that it plays through.
	/// </summary>
	protected static T Sound<T>(string name) where T : Component, new()
	{
		GameObject o = new GameObject(name);
		o.AddComponent<AudioSource>();
		return o.AddComponent<T>();
	}

	protected static void Click(Component button)
	{
		button.gameObject.SendMessage("OnMouseEnter");
		button.gameObject.SendMessage("OnMouseUp");
	}
}

/// <summary>
/// Stands for the scene objects "flag" and "play", whose scripts aren't in these parts: counts the
/// messages that they get.
/// </summary>
public class Receiver : MonoBehaviour
{
	public int resets;

	void resetflage()
	{
		resets++;
	}
	void reset()
	{
		resets++;
	}
}
