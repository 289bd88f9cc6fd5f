/*
 * BeatType values are bit flags that can combine, e.g. OnBeat | DownBeat = 10; BeatValue and
 * EffectPhase are plain enums.
 */
using System;

[Flags]
public enum BeatType
{
	None = 0,
	OffBeat = 1,
	OnBeat = 2,
	UpBeat = 4,
	DownBeat = 8
};
public enum BeatValue
{
	None,
	SixteenthBeat,
	SixteenthDottedBeat,
	EighthBeat,
	EighthDottedBeat,
	QuarterBeat,
	QuarterDottedBeat,
	HalfBeat,
	HalfDottedBeat,
	WholeBeat,
	WholeDottedBeat
};
public enum EffectPhase
{
	Spawn,
	Despawn,
	Hit
};
