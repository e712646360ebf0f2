/*
 * Keeps this shadow object on a fixed floor height of -8.82 under the ball, following its x and z
 * each frame and narrowing its x scale as the ball rises farther away.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 小球的阴影控制
/// </summary>
public class BallShadowManager : MonoBehaviour {
    private GameObject ball_game;
    [HideInInspector]
    public GameObject ShadowObj;
    private void OnEnable() {
        GiveShadowOBJ();
    }
    void Awake() {
        TipManager.SetBallShadowManager(this);
        ShadowObj = gameObject;
    }
    void Start() {
        // Finds the ball as the first child of the object named Ball; GiveShadowOBJ repeats this
        // lookup on enable.
        ball_game = GameObject.Find("Ball").transform.GetChild(0).gameObject;
        ShadowObj.SetActive(false);
    }
    public void GiveShadowOBJ() {
        ball_game = GameObject.Find("Ball").transform.GetChild(0).gameObject;
        transform.position = new Vector3(ball_game.transform.position.x, -8.82f, ball_game.transform.position.z);
    }
    void Update() {
        if (ball_game != null) {
            // Distance is measured before the shadow moves, so it uses the previous frame's shadow
            // position.
            float dis = Vector3.Distance(transform.position, ball_game.transform.position);
            transform.position = new Vector3(ball_game.transform.position.x, -8.82f, ball_game.transform.position.z);
            if (dis >= 10) {
                transform.localScale = new Vector3(0.5f, transform.localScale.y, transform.localScale.z);
            }
            else {
                // Example: a distance of 4 gives x scale 0.8 - 0.2 = 0.6; from 10 on, the scale
                // stays at 0.5.
                transform.localScale = new Vector3(0.8f - dis/20, transform.localScale.y, transform.localScale.z);
            }
        }
    }
}
