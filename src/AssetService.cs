/*
 * Indexes Unity objects by name; duplicate names make the constructor throw, and Get casts the
 * match to the requested type.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AssetService {
	readonly Dictionary<string, Object> _assets;

	public AssetService(Object[] objects) {
		_assets = objects.ToDictionary(obj => obj.name);
	}

	public T Get<T>(string name) where T : Object {
		return (T)_assets[name];
	}
}
