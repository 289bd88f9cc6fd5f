/*
 * Serializable value type holding an int x, y and score.
 */
using System;
using Entitas;
using GameKit;
using UnityEngine;
using System.Runtime.CompilerServices;

[Serializable]
public struct PieceNode {
    public int x;
    public int y;
    public int score;
}
