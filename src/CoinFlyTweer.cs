/*
 * Animates a reward payout. Eight coin sprites fly in two tweened stages from a given screen point
 * to the gold counter, then the shown total counts up and the amount is added to the saved money.
 * FlyCoinFunc places the Tweenr root at the target and starts the FlyCoin coroutine. FlyCoin
 * starts all eight tweens at once and, after one second, runs the count-up. Every child is looked
 * up by path, so the object must contain Tweenr/CoinFly, Tweenr/Pos, Tweenr/point, GText, Gold and
 * EndPanel/txt_coinCount.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using System;
using Random = UnityEngine.Random;

public class CoinFlyTweer : MonoBehaviour {

    /// <summary>
    /// Holds the most recently awakened instance, since Awake overwrites it.
    /// </summary>
    public static CoinFlyTweer _instance;

    /// <summary>
    /// 飞币根节点
    /// </summary>
    Transform Tweenr;
    /// <summary>
    /// FlyCoin对象
    /// </summary>
    Transform FlyCoinObj;
    /// <summary>
    /// GText
    /// </summary>
    public Text GoldText;
    /// <summary>
    /// 第一阶段目标点
    /// </summary>
    Transform Pos;
    /// <summary>
    /// 停靠点
    /// </summary>
    Transform Point {
        // Looked up by Find on every access. Each coin is moved back here after it lands, which
        // resets its offset under Tweenr for the next payout.
        get {
            return this.transform.Find ("Tweenr/point");
        }
    }
    /// <summary>
    /// Gold对象
    /// </summary>
    Transform Gold {
        // Also found on every access. Its position is the second-stage destination, and its
        // DOTweenAnimation is restarted as each coin arrives.
        get {
            return this.transform.Find ("Gold");
        }
    }
    #region 调节值
    /// <summary>
    /// 第一阶段动画
    /// </summary>
    [Header ("第一阶段动画方式")]
    public Ease ease_01;
    /// <summary>
    /// 第二阶段动画
    /// </summary>
    [Header ("第二阶段动画方式")]
    public Ease ease_02;
    /// <summary>
    /// 第二阶段时间组
    /// </summary>
    [Header ("第二阶段时间组(7)")]
    [Range (0, 1)]
    public float[] timerList;
    /// <summary>
    /// 第一阶段时间组
    /// </summary>
    [Header ("第一阶段时间组(7)")]
    [Range (0, 1)]
    public float[] time_01;
    #endregion

    /// <summary>
    /// Shows the payout amount during the first flight stage, only when isResultPanel is set.
    /// </summary>
    Text txt_endCoinCount;

    /// <summary>
    /// Caches children by path. Find returns null for a missing child, so the chained GetComponent
    /// calls or later uses would throw.
    /// </summary>
    void Awake () {
        _instance = this;
        Tweenr = transform.Find ("Tweenr");
        FlyCoinObj = Tweenr.transform.Find ("CoinFly");
        GoldText = transform.Find ("GText").GetComponent<Text> ();
        Pos = Tweenr.transform.Find ("Pos");
        txt_endCoinCount = transform.Find ("EndPanel/txt_coinCount").GetComponent<Text> ();
    }

    /// <summary>
    /// Entry point for a payout of money coins; targetTransform only supplies the starting world
    /// position. Sound plays only when GameManager.audioType is AudioType.Nomal.
    /// </summary>
    public void FlyCoinFunc (int money, Transform targetTransform, bool isResultPanel = false) {
        TipManager.UIManager.isGetThreeCoin = false;

        if (TipManager.GameManager.audioType == AudioType.Nomal) {
            TipManager.SoundManager.PlayAudioByName ("GetReward", 1);
        }

        // Moving the root also moves the CoinFly, Pos and point children under it, so the
        // first-stage targets stay relative to the start point.
        Tweenr.position = targetTransform.position;

        if (isResultPanel) {
            // On the result panel the start is lifted 80 units on y. For example, a target at (0,
            // 200, 0) starts the coins at (0, 280, 0).
            Tweenr.position += new Vector3 (0, 80, 0);
        }

        StartCoroutine (FlyCoin (money, isResultPanel));
    }

    /// <summary>
    /// Reads indices 0 to 7, so time_01 and timerList need at least eight entries, and FlyCoinObj
    /// and Pos need at least eight children each. Fewer would throw when that coin's tween is
    /// built.
    /// </summary>
    IEnumerator FlyCoin (int coin, bool isResultPanel = false) {
        FlyCoinObj.GetChild (0).gameObject.SetActive (true);

        if (isResultPanel) {
            // Concatenating with string.Empty turns the count into text, so 450 becomes "450".
            txt_endCoinCount.text = coin + string.Empty;
            txt_endCoinCount.gameObject.SetActive (true);
        }
        // Stage one moves coin 0 to Pos child 0 in time_01[0] seconds with ease_01. Its completion
        // starts stage two toward Gold in timerList[0] seconds with ease_02.
        FlyCoinObj.GetChild (0).transform.DOMove (Pos.GetChild (0).transform.position, time_01[0], false).SetEase (ease_01).OnComplete (() => {
            // The amount label is hidden when coin 0 ends stage one, so its visible time follows
            // time_01[0].
            if (isResultPanel) {
                txt_endCoinCount.gameObject.SetActive (false);
            }
            FlyCoinObj.GetChild (0).transform.DOMove (Gold.transform.position, timerList[0], false).SetEase (ease_02).OnComplete (() => {
                FlyCoinObj.transform.GetChild (0).gameObject.SetActive (false);
                // After hiding, the coin is parked at Tweenr/point, ready for the next payout.
                FlyCoinObj.transform.GetChild (0).transform.position = Point.transform.position;
                // Restarted once per arriving coin, so the Gold animation replays up to eight
                // times as coins land at different moments.
                Gold.GetComponent<DOTweenAnimation> ().DORestart (false);
            });
        });
        // Coins 1 to 7 repeat the same two-stage chain with their own Pos child and time entries.
        // Only coin 0 hides the amount label.
        FlyCoinObj.GetChild (1).gameObject.SetActive (true);
        FlyCoinObj.GetChild (1).transform.DOMove (Pos.GetChild (1).transform.position, time_01[1], false).SetEase (ease_01).OnComplete (() => {
            FlyCoinObj.GetChild (1).transform.DOMove (Gold.transform.position, timerList[1], false).SetEase (ease_02).OnComplete (() => {
                FlyCoinObj.transform.GetChild (1).gameObject.SetActive (false);
                FlyCoinObj.transform.GetChild (1).transform.position = Point.transform.position;
                Gold.GetComponent<DOTweenAnimation> ().DORestart (false);
            });
        });
        FlyCoinObj.GetChild (2).gameObject.SetActive (true);
        FlyCoinObj.GetChild (2).transform.DOMove (Pos.GetChild (2).transform.position, time_01[2], false).SetEase (ease_01).OnComplete (() => {
            FlyCoinObj.GetChild (2).transform.DOMove (Gold.transform.position, timerList[2], false).SetEase (ease_02).OnComplete (() => {
                FlyCoinObj.transform.GetChild (2).gameObject.SetActive (false);
                FlyCoinObj.transform.GetChild (2).transform.position = Point.transform.position;
                Gold.GetComponent<DOTweenAnimation> ().DORestart (false);
            });
        });
        FlyCoinObj.GetChild (3).gameObject.SetActive (true);
        FlyCoinObj.GetChild (3).transform.DOMove (Pos.GetChild (3).transform.position, time_01[3], false).SetEase (ease_01).OnComplete (() => {
            FlyCoinObj.GetChild (3).transform.DOMove (Gold.transform.position, timerList[3], false).SetEase (ease_02).OnComplete (() => {
                FlyCoinObj.transform.GetChild (3).gameObject.SetActive (false);
                FlyCoinObj.transform.GetChild (3).transform.position = Point.transform.position;
                Gold.GetComponent<DOTweenAnimation> ().DORestart (false);
            });
        });
        FlyCoinObj.GetChild (4).gameObject.SetActive (true);
        FlyCoinObj.GetChild (4).transform.DOMove (Pos.GetChild (4).transform.position, time_01[4], false).SetEase (ease_01).OnComplete (() => {
            FlyCoinObj.GetChild (4).transform.DOMove (Gold.transform.position, timerList[4], false).SetEase (ease_02).OnComplete (() => {
                FlyCoinObj.transform.GetChild (4).gameObject.SetActive (false);
                FlyCoinObj.transform.GetChild (4).transform.position = Point.transform.position;
                Gold.GetComponent<DOTweenAnimation> ().DORestart (false);
            });
        });
        FlyCoinObj.GetChild (5).gameObject.SetActive (true);
        FlyCoinObj.GetChild (5).transform.DOMove (Pos.GetChild (5).transform.position, time_01[5], false).SetEase (ease_01).OnComplete (() => {
            FlyCoinObj.GetChild (5).transform.DOMove (Gold.transform.position, timerList[5], false).SetEase (ease_02).OnComplete (() => {
                FlyCoinObj.transform.GetChild (5).gameObject.SetActive (false);
                FlyCoinObj.transform.GetChild (5).transform.position = Point.transform.position;
                Gold.GetComponent<DOTweenAnimation> ().DORestart (false);
            });
        });
        FlyCoinObj.GetChild (6).gameObject.SetActive (true);
        FlyCoinObj.GetChild (6).transform.DOMove (Pos.GetChild (6).transform.position, time_01[6], false).SetEase (ease_01).OnComplete (() => {
            FlyCoinObj.GetChild (6).transform.DOMove (Gold.transform.position, timerList[6], false).SetEase (ease_02).OnComplete (() => {
                FlyCoinObj.transform.GetChild (6).gameObject.SetActive (false);
                FlyCoinObj.transform.GetChild (6).transform.position = Point.transform.position;
                Gold.GetComponent<DOTweenAnimation> ().DORestart (false);
            });
        });
        FlyCoinObj.GetChild (7).gameObject.SetActive (true);
        FlyCoinObj.GetChild (7).transform.DOMove (Pos.GetChild (7).transform.position, time_01[7], false).SetEase (ease_01).OnComplete (() => {
            FlyCoinObj.GetChild (7).transform.DOMove (Gold.transform.position, timerList[7], false).SetEase (ease_02).OnComplete (() => {
                FlyCoinObj.transform.GetChild (7).gameObject.SetActive (false);
                FlyCoinObj.transform.GetChild (7).transform.position = Point.transform.position;
                Gold.GetComponent<DOTweenAnimation> ().DORestart (false);
            });
        });
        // The count-up waits a fixed second regardless of the tween times, so it can begin before
        // slower coins have landed.
        yield return new WaitForSeconds (1.0f);
        // isOnClik is raised after the one-second wait, before any money is written.
        TipManager.UIManager.isOnClik = true;
        int num = coin;
        int value = 0;
        // The display rises in whole steps of 300. Integer division drops the remainder, so 1000
        // gives 3 steps.
        num /= 300;
        // The post-decrement makes the loop run exactly num times. With coin 1000, the text shows
        // money+300, +600, then +900, one step every 0.02 seconds.
        while (num-- > 0) {
            value += 300;
            yield return new WaitForSeconds (0.02f);
            // LOAD.money is not changed inside the loop, so each step shows the stored money plus
            // the running value.
            GoldText.text = (TipManager.GameManager.LOAD.money + value).ToString ();
        }
        //关闭音效
        TipManager.SoundManager.PauseAudio ();
        // Adds the stepped part at once, for example 900 of 1000.
        TipManager.GameManager.LOAD.money += value;

        // The remainder left by the steps is added separately: 1000 % 300 = 100. For coin 250 no
        // step runs, and all 250 comes from here.
        if (coin % 300 != 0) {
            TipManager.GameManager.LOAD.money += coin % 300;

            TipManager.GameManager.SAVE_JSON ();
        }

        // Keeps GameManager.Coin equal to the saved money, and the final total replaces the last
        // stepped value on screen.
        TipManager.GameManager.Coin = TipManager.GameManager.LOAD.money;
        GoldText.text = TipManager.GameManager.LOAD.money.ToString ();
        // Saves again whether or not the remainder branch already saved.
        TipManager.GameManager.SAVE_JSON ();
    }
}
