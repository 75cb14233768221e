using System;
using UnityEngine;

/// <summary>
/// Reports a caught exception by mail; kept across scene loads so every scene can reach it.
/// </summary>
public class GeneralScript : MonoBehaviour
{
	public static GeneralScript _instance;
	public string emailAddress;

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void SendExceptionEmail(string message, string function)
	{
		string subject = Uri.EscapeDataString (Application.identifier + " exception in " + function);
		Application.OpenURL ("mailto:" + emailAddress + "?subject=" + subject + "&body=" + Uri.EscapeDataString (message));
	}
}
