/*
 * Effect contract whose Run takes a Unity GameObject view and returns a float.
 */
using UnityEngine;

public interface IViewEffect {
	float Run(GameObject view);
}
