using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds a 200-point curve from the three points in controlPoints and, while isPlay is set,
/// jumps the object one point per frame.
/// </summary>
public class DrawLine : MonoBehaviour {

    /// <summary>
    /// 单例
    /// </summary>
    public static DrawLine _instance;
    private void Awake () {
        _instance = this;
    }

    /// <summary>
    /// 点集合
    /// </summary>
    private List<Vector3> point = new List<Vector3> ();

    public static List<Vector3> controlPoints = new List<Vector3> ();

    /// <summary>
    /// Static index shared by every DrawLine. It must stay in 1..point.Count-1, so point needs at
    /// least two entries while isPlay is set.
    /// </summary>
    public static int pointIndex = 1;

    public bool isPlay;

    private void Update () {
        if (isPlay) {

            // A Lerp factor of 1 returns point[pointIndex] outright, so the motion steps one point
            // per frame with no blending.
            transform.position = Vector3.Lerp (point[pointIndex - 1], point[pointIndex], 1);
            pointIndex++;
            if (pointIndex >= point.Count) {
                pointIndex = 1;
            }
        }

    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init () {
        point = new List<Vector3> ();
        // The factor i/100 runs from 0 to 1.99, so the second half extrapolates past the end
        // control point. At i = 100 the point is exactly controlPoints[2].
        for (int i = 0; i < 200; i++) {

            // Requires GetPoint to have filled three entries first, or this index throws.
            Vector3 vt1 = Vector3.Lerp (controlPoints[0], controlPoints[1], i / 100f);
            Vector3 vt2 = Vector3.Lerp (controlPoints[1], controlPoints[2], i / 100f);
            Vector3 vt3 = Vector3.Lerp (vt1, vt2, i / 100f);

            point.Add (vt3);
        }
    }

    /// <summary>
    /// 绘制曲线
    /// </summary>
    private void OnDrawGizmos () {
        Gizmos.color = Color.red;
        for (int i = 0; i < point.Count - 1; i++) {
            Gizmos.DrawLine (point[i], point[i + 1]);
        }
    }

    /// <summary>
    /// Clears and refills the control points in order: start at UIManager.bombPos, then vt1 as the
    /// middle point and vt2 as the end point. Init must run afterwards to rebuild the curve.
    /// </summary>
    public static void GetPoint (Vector3 vt1, Vector3 vt2) {
        controlPoints.Clear ();
        controlPoints.Add (UIManager.bombPos);
        controlPoints.Add (vt1);
        controlPoints.Add (vt2);
    }

    #region RealizeProperty

    public delegate void DrawCallBack ();

    private void InvokeDrawCallBack (DrawCallBack callBack) {
        callBack ();
    }

    #endregion
}
