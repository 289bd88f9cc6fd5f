/*
 * Creates views by cloning prefabs loaded from Resources under a given parent, returning the
 * clone's IView component.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnityResourcesViewInstantiator : IViewInstantiator {
	readonly Transform                            _parent;
	readonly Dictionary<string, GameObject> _cachedResources = new Dictionary<string, GameObject>();

	public UnityResourcesViewInstantiator(Transform parent) {
		_parent = parent;
	}

	public IView Instantiate(string assetName) {
		GameObject viewGO;
		// Each asset name reaches Resources.Load only once; whatever it returned is reused on
		// later calls.
		if (!_cachedResources.TryGetValue(assetName, out viewGO)) {
			viewGO = Resources.Load<GameObject>(assetName);
			_cachedResources.Add(assetName, viewGO);
		}
		return Object.Instantiate(viewGO, _parent).GetComponent<IView>();
	}
}
