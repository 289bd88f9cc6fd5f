/*
 * ITimeProvider backed by Unity's frame clock and local system time.
 */
using System;
using UnityEngine;

public class UnityTimeProvider : ITimeProvider
{
    public float    time      => UnityEngine.Time.time;
    public float    deltaTime => UnityEngine.Time.deltaTime;
    public DateTime now       => DateTime.Now;
}
