using UnityEngine;

/// <summary>
/// Explicit values start at end = 0, so a zero-initialized field reads as end, not None.
/// </summary>
public enum slideVector { end = 0, up = 1, down = 2, left = 3 , right = 4, None = 5, }
