using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Caches one Tenjin object per key, so repeated calls with the same credentials reuse it.
/// </summary>
public static class Tenjin
{
	public delegate void DeferredDeeplinkDelegate (Dictionary<string, string> deferredLinkData);

	static Dictionary<string, BaseTenjin> _instances = new Dictionary<string, BaseTenjin> ();

	/// <summary>Gets the singleton Tenjin object.</summary>
	/// <param name="apiKey">API key for your application</param>
	public static BaseTenjin getInstance (string apiKey)
	{
		if (!_instances.ContainsKey(apiKey)) {
			_instances.Add(apiKey, createTenjin(apiKey, null));
		}
		return _instances[apiKey];
	}

	/// <summary>Gets the singleton Tenjin object with secret.</summary>
	/// <param name="apiKey">API key for your application</param>
	/// <param name="sharedSecret">shared secret for your application</param>
	public static BaseTenjin getInstance (string apiKey, string sharedSecret)
	{
		// Joining the API key and the secret with a dot keeps secret-based instances apart from
		// key-only ones.
		string key = apiKey + "." + sharedSecret;
		if (!_instances.ContainsKey(key)) {
			_instances.Add(key, createTenjin(apiKey, sharedSecret));
		}
		return _instances [key];
	}

	private static BaseTenjin createTenjin (string apiKey, string sharedSecret)
	{
		// Hidden, not saved, and kept across scene loads, so the instance outlives the scene that
		// created it.
		GameObject tenjin = new GameObject ("Tenjin");
		tenjin.hideFlags = HideFlags.HideAndDontSave;
		GameObject.DontDestroyOnLoad (tenjin);

		// Always the Android implementation, on every platform.
		BaseTenjin tenjinInstance = tenjin.AddComponent<AndroidTenjin> ();

		// A null secret selects the key-only Init.
		if (sharedSecret != null) {
			tenjinInstance.Init (apiKey, sharedSecret);
		} else {
			tenjinInstance.Init (apiKey);
		}
		return tenjinInstance;
	}
}
