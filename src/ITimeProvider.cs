/*
 * Time source giving float time and deltaTime plus the current DateTime.
 */
using System;

public interface ITimeProvider {
	float time { get; }
	float deltaTime { get; }
	DateTime now { get; }
}
