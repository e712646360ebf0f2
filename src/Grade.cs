/*
 * Serializable record that pairs a grade id with the list of Ball objects in its scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Grade
{
    [Header("ID")]
    public int id;
    [Header("场景物体列表")]
    public List<Ball> ballList;
}
