using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine with nothing stored, lays its screens out with the
/// example's own builders and reads the lines the stand-ins write.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		AdmobIntilization.bannerView = null;
		Console.SetOut(output);
	}

	protected string Output { get { return output.ToString(); } }

	public void Dispose() { Console.SetOut(console); }

	/// <summary>Taps a menu card and leaves the menu, as the player does before the slush scenes.</summary>
	protected static void PickFlavour(int card)
	{
		Scene_LoadSelection menu = Program.Menu();
		Engine.Run(0.02f);
		menu.OnclickMecuCard_Method(card);
		SceneManager.LoadScene("Favourite_slush");
	}

	protected static Decoration_Controller Decorate(int card)
	{
		PickFlavour(card);
		SceneManager.LoadScene("Decoration");
		Decoration_Controller decoration = Program.Decoration();
		Engine.Run(0.02f);
		return decoration;
	}

	/// <summary>The first tray's items: cherry, kiwi, and a spoon that isn't tagged "Fruite".</summary>
	protected static GameObject Item(Decoration_Controller decoration, int index)
	{
		return decoration.tray[0].transform.GetChild(index).gameObject;
	}

	/// <summary>The first scene's objects, with the remote files' texts (null: a file that isn't there).</summary>
	protected static AdsIds Boot(string descriptor = "{}", string permission = "{\"CB_Permission\":[{\"Permission\":true}]}")
	{
		AdsIds ads = Program.Boot(Write(descriptor), Write(permission));
		Engine.Run(0.02f);
		return ads;
	}

	static string Write(string text)
	{
		string path = Path.GetTempFileName();
		if (text == null) File.Delete(path); else File.WriteAllText(path, text);
		return path;
	}
}
