/*
 * Drives the player's ball during play: each Update frame it pins, freezes or frees the ball's
 * rigidbody, watches for a launched ball that has stopped, and treats a new click after a launch
 * as a retry that resets the level. The touch input code calls ApplyForce and Clone_ApplyForce to
 * launch the main ball and any mirror clones, and PassGradeIE to finish a level. Start positions
 * come from the current grade's ballList in the game config. Other managers reach this instance
 * through TipManager and share its flags, such as isMove, isMayTouch and IsChangeOut.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 球管理类
/// </summary>
public class BallManager : MonoBehaviour {
    /// <summary>
    /// Static copy of the ball's vertical velocity, refreshed each game frame while isOpen is true.
    /// </summary>
    public static float VelotiyY;//球的速度
    public bool isController;
    private GameObject effectTail;          //小球的特效
    [HideInInspector]
    public bool isCencel;

    public bool isOnClikBomb;
    //对小球的力的调控，让小球能运动起来

    [Header("力的大小")]
    [Range(0, 100)]
    float Force = 26;

    [Header("克隆球力的大小")]
    [Range(0, 100)]
    float ForceClone = 20;

    /// <summary>
    /// While true, Update zeroes the velocity and rotation every frame and holds the ball at the
    /// level's start position, so physics cannot move it.
    /// </summary>
    public bool isMove = true;//球的位置是否可以因为其他原因而发生改变
    private Vector3 ballPosX;
    /// <summary>
    /// 进口的虫洞的位置
    /// </summary>
    private Vector3 entryBallPos;

    /// <summary>
    /// 出口的虫洞的位置
    /// </summary>
    private Vector3 exitBallPos;

    /// <summary>
    /// 在保持静止的状态的持续时间
    /// </summary>
    public float faceTime;

    /// <summary>
    /// 是否是在游戏中
    /// </summary>
    public bool isStart;

    /// <summary>
    /// 为了应对，切换瓶子开关时，为球设置初始位置，并且不让切换瓶子开关时，球去下个初始位置
    /// </summary>
    public bool IsChangeOut;

    public bool isOpen = true;

    /// <summary>
    /// Rigidbodies of these objects get the opposite of the main ball's launch velocity in
    /// Clone_ApplyForce.
    /// </summary>
    public List<GameObject> CloneBall = new List<GameObject>();

    public bool isMayTouch = true;

    [Range(50, 500)]
    public float value = 100f;

    #region 球的路径
    public Transform LineShower {
        get {
            return transform.Find("Line");
        }
    }

    #endregion



    /// <summary>
    /// 拉线的起始点
    /// </summary>
    Vector2 v0;
    /// <summary>
    /// 拉线的终点
    /// </summary>
    Vector2 v1;

    void Awake() {
        // Registers with TipManager early, so other managers can reach this instance in their own
        // Start.
        TipManager.SetBallManager(this);
    }
    void Start() {
        // The ball stays hidden until other code activates it.
        Ball.SetActive(false);
    }
    /// <summary>
    /// 小球的刚体
    /// </summary>
    public Rigidbody rigidbody {
        get {
            return Ball.GetComponentInChildren<Rigidbody>();
        }
    }
    /// <summary>
    /// Reads ballList[0] whatever its type, so the current grade must have at least one entry.
    /// </summary>
    public Vector3 BallPosX {
        get {
            Grade cur = TipManager.GameManager.config.FindGradeById(TipManager.GameManager.grade);
            ballPosX = cur.ballList[0].transfrom;
            return ballPosX;
        }
    }
    /// <summary>
    /// Becomes true 0.8 seconds after MyDragEndForHPInterval is set; a click only counts while it
    /// is true.
    /// </summary>
    private bool IsHPInterval;
    private float HPIntervalTimer;
    [HideInInspector]
    public bool MyDragEndForHPInterval;

    public int BatModeBallCount;//防止蝙蝠模式音效的重复叠加

    /// <summary>
    /// 是否生成红色的提示
    /// </summary>
    [HideInInspector]
    public bool IsAddForce;

    /// <summary>
    /// 当发射小球以后，发生了不会移动地图的这种情况时生成的控制器来控制小球的移动状态
    /// </summary>
    [HideInInspector]
    public bool IsControllerBallMove;
    /// <summary>
    /// 死局提示时间
    /// </summary>
    float deadHintTimer;
    /// <summary>
    /// 死局持续的时间
    /// </summary>
    float deadTimer;

    /// <summary>
    /// 上一次小球的位置
    /// </summary>
    Vector3 lastBallPos;
    /// <summary>
    /// 现在小球的位置
    /// </summary>
    Vector3 nowBallPos;

    /// <summary>
    /// 精灵球
    /// </summary>
    public GameObject Ball {
        get {
            return transform.GetChild(0).gameObject;
        }
    }

    /// <summary>
    /// 小球的特效
    /// </summary>
    public GameObject EffectTail {
        get {
            return Ball.transform.Find("Traileffect").gameObject;
        }
    }

    /// <summary>
    /// 现在的距离
    /// </summary>
    float lastDIS;
    public GameObject Plane;
    /// <summary>
    /// Per-frame order matters: stop detection runs before the pins that read nowBallPos, and the
    /// UI check comes before click handling, so clicks on UI are ignored.
    /// </summary>
    void Update() {
        if (Input.GetMouseButtonDown(0) && TipManager.GameManager.isFirstEnterGame) {
            Analytics.Instance.Send("Process_1:FirstTouch");
        }
        if (TipManager.GameManager.CurGameState == GameState.Game) {
            // Stop detection after a launch: the first 0.5 seconds are skipped, then deadTimer
            // counts while the ball-to-Plane distance changes by less than 0.01 per frame.
            if (IsAddForce) {
                deadHintTimer += Time.deltaTime;
                if (deadHintTimer >= 0.5f) {
                    deadTimer += Time.deltaTime;
                    if (0 <= deadTimer && deadTimer <= 1f) {
                        nowBallPos = Ball.transform.position;
                        float dis = Vector3.Distance(nowBallPos, Plane.transform.position);
                        // Any per-frame change of 0.01 or more counts as movement and restarts the
                        // one-second count; for example, distances 5.000 then 5.004 keep counting,
                        // while 5.000 then 5.02 reset it.
                        if (Mathf.Abs(dis - this.lastDIS) >= 0.01f) {
                            deadTimer = 0;
                        }
                        this.lastDIS = dis;
                    } else {
                        // After more than one second without movement, the ball is frozen at its
                        // last sampled position and the stuck hint is shown there; the timers are
                        // cleared so the check does not repeat.
                        IsControllerBallMove = true;
                        TipManager.UIManager.DeadHintImageShow(nowBallPos);
                        IsAddForce = false;
                        deadHintTimer = 0;
                        deadTimer = 0;
                    }
                }
            }

            // Holds a stuck ball still at the spot where the hint appeared, until a click clears
            // the flag.
            if (IsControllerBallMove) {
                rigidbody.velocity = new Vector3(0, 0, 0);
                Ball.transform.localEulerAngles = new Vector3(0, 0, 0);
                Ball.transform.position = nowBallPos;
            }

            if (isOpen) {
                BallManager.VelotiyY = rigidbody.velocity.y;
            }
            if (isMove) {
                rigidbody.velocity = new Vector3(0, 0, 0);
                Ball.transform.localEulerAngles = new Vector3(0, 0, 0);
                Ball.transform.localPosition = BallPosConWithoutEffect();
            }
            // Three seconds after a launch, the bottle face switches to joy once.
            if (isStart) {
                faceTime += Time.deltaTime;
                if (faceTime >= 3) {
                    TipManager.BottleManager.FaceDotween(FaceState.JOY);
                    faceTime = 0;
                    isStart = false;
                }
            }
            // Counts time since MyDragEndForHPInterval was set; ControllerHPInterval clears both
            // the flag and the timer, which blocks clicks again.
            if (MyDragEndForHPInterval) {
                HPIntervalTimer += Time.deltaTime;
                if (HPIntervalTimer <= 0.8f) {
                    IsHPInterval = false;
                }
                else {
                    IsHPInterval = true;
                }
            }

            // Stops here for clicks over UI, so buttons never trigger a retry.
            if (EventSystem.current.IsPointerOverGameObject()) {
                return;
            }
            if (Input.GetMouseButtonDown(0) && isOpen && IsHPInterval) {

                // When a bottle switch is pending, the full reset in ResumeFuc runs before the
                // normal click handling.
                if (IsChangeOut) {
                    ResumeFuc();
                }
                // Clears the trigger's hit list and counter and hides the trail before the ball is
                // reset.
                BallTriiger._instance.nameAttry.Clear();
                EffectTail.SetActive(false);
                BallTriiger._instance.count = 0;
                // Only after a finished drag, with the ball already launched, does a click count
                // as ending the shot.
                if (TipManager.TouchManager.isDragEnd && !isMayTouch) {

                    // Clicks that selected the Bomb or Pause button leave the shot running.
                    if (EventSystem.current.currentSelectedGameObject != null) {
                        if (EventSystem.current.currentSelectedGameObject.name.Equals("Bomb") ||
                            EventSystem.current.currentSelectedGameObject.name.Equals("Pause")
                            ) {
                            return;
                        }
                    }


                    // In a reward round the bottle was not hit, so the quit-and-pass reward screen
                    // opens and input closes.
                    if (TipManager.TouchManager.isDragEnd && !TipManager.BottleManager.isHitOk && TipManager.BottleManager.isInReward) {
                        TipManager.UIManager.MadeRewardGrade(RewardType.QuitAndPass);
                        isOpen = false;
                    }

                    // Outside reward rounds, ending the shot resets the face, charges one HP
                    // unless the bomb controller is active, and blocks clicks again.
                    if (TipManager.UIManager.pe != RewardType.None && !TipManager.BottleManager.isInReward) {

                        TipManager.BottleManager.FaceDotween(FaceState.NOMAL);
                        TipManager.BallManager.isStart = false;
                        TipManager.BallManager.faceTime = 0;

                        if (!TipManager.UIManager.isUseBombController) {
                            ControllerHPInterval();
                            TipManager.GameManager.UpdateHp_Bomb_Grade(UIState.Hp, true);
                        }
                        // isMayTouch only turns true when the 0.3-second rotation completes, so
                        // the failure branch below still runs in this same frame.
                        transform.DORotate(new Vector3(0, 0, 0), 0.3f).OnComplete(() => {
                            isMayTouch = true;
                        });
                        TipManager.TouchManager.isDragEnd = false;
                        // Completes tutorial step 1 on the first play and starts the next guide
                        // animation.
                        if (TipManager.GameManager.isFirstEnterGame && !BeginnerTutorial._Bind.isTanskDone[1]) {
                            BeginnerTutorial._Bind.GuideDotween_2(false);
                            BeginnerTutorial._Bind.isTanskDone[1] = true;
                            BeginnerTutorial._Bind.isRunGuide[2] = false;
                            BeginnerTutorial._Bind.GuideDotween_2(false);
                            BeginnerTutorial._Bind.GuideDotween_2_0();
                        }
                    }

                }
                // A launched shot that ended counts as a failed attempt: the fail event is sent,
                // the stuck-hint state is cleared, and the level or ball position is reset.
                if (isMayTouch == false) {
                    Analytics.Instance.Send("Process_1:FailGames:" + TipManager.GameManager.ID);
                    IsAddForce = false;
                    IsControllerBallMove = false;
                    TipManager.UIManager.DeadHintImageDestory();
                    // Levels with a moving ball restart entirely; challenge mode also sets the
                    // skip flag, other modes clear it.
                    if (BallTriiger._instance.isHavingMontionBall) {
                        if (TipManager.GameManager.gMode == global::GameMode.Challange) {
                            TipManager.GameManager.isChallangeModeSkip = true;
                        }
                        else {
                            TipManager.GameManager.isChallangeModeSkip = false;
                        }
                        TipManager.GameManager.RestartMoveBallLevel();
                    }
                    else {
                        Ball.transform.localPosition = BallPosCon();
                        TipManager.GameManager.UpdateThingsPos_IE();
                    }
                }
                // Whatever the path above, the ball ends up back at its start position and pinned
                // by isMove.
                Ball.transform.localPosition = BallPosConWithoutEffect();
                isMove = true;

            }
            // Zeroing the z velocity keeps the ball moving only in the XY plane.
            if (isOpen)
                rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, 0);

        }

    }
    /// <summary>
    /// Runs the same failure reset as a click after a launch, and also hides the second tutorial
    /// guide, charges HP and clears IsChangeOut so it runs once per switch.
    /// </summary>
    public void ResumeFuc() {
        BeginnerTutorial._Bind.noviceGuide2.gameObject.SetActive(false);
        TipManager.GameManager.UpdateHp_Bomb_Grade(UIState.Hp, true);
        Analytics.Instance.Send("Process_1:FailGames:" + TipManager.GameManager.ID);
        IsAddForce = false;
        IsControllerBallMove = false;
        TipManager.UIManager.DeadHintImageDestory();
        if (BallTriiger._instance.isHavingMontionBall) {
            if (TipManager.GameManager.gMode == global::GameMode.Challange) {
                TipManager.GameManager.isChallangeModeSkip = true;
            }
            else {
                TipManager.GameManager.isChallangeModeSkip = false;
            }
            TipManager.GameManager.RestartMoveBallLevel();
        }
        else {
            Ball.transform.localPosition = BallPosCon();
            TipManager.GameManager.UpdateThingsPos_IE();
        }
        Ball.transform.localPosition = BallPosConWithoutEffect();
        isMove = true;
        IsChangeOut = false;
    }
    /// <summary>
    /// 控制是否可以冒泡
    /// </summary>
    void ControllerHPInterval() {
        // Clearing all three values blocks clicks until other code sets MyDragEndForHPInterval
        // again and 0.8 seconds pass.
        IsHPInterval = false;
        HPIntervalTimer = 0;
        MyDragEndForHPInterval = false;
    }

    /// <summary>
    /// 控制小球的特效
    /// </summary>
    /// <param name="isZero"></param>
    public void ControllerEffect(bool isZero) {
        // Both branches stop the ball; only the trail's visibility differs.
        if (isZero) {
            rigidbody.velocity = new Vector3(0, 0, 0);
            EffectTail.SetActive(false);
        }
        else {
            EffectTail.SetActive(true);
            rigidbody.velocity = new Vector3(0, 0, 0);
        }
    }

    /// <summary>
    /// 受到传送门的影响的力
    /// </summary>
    /// <param name="enterBall"></param>
    public void PortalDoorFunc(Vector3 enterBall) {
        this.entryBallPos = enterBall;
    }
    /// <summary>
    /// 出口的虫洞作用的力
    /// </summary>
    /// <param name="exitBall"></param>
    public void PortalDoorFunc_Exit(Vector3 exitBall) {
        this.exitBallPos = exitBall;
    }

    /// <summary>
    /// 传送门入口处缩小的动画
    /// </summary>
    public void Portal() {
        // Shrinks the ball to zero over 0.5 seconds, moves it to the stored exit position while
        // hidden, grows it to scale 2, then shows it and releases the isMove pin.
        Ball.transform.DOScale(new Vector3(0, 0, 0), 0.5f).SetEase(Ease.Flash)
            .OnComplete(() => {
                Ball.SetActive(false);
                // exitBallPos must already have been set by PortalDoorFunc_Exit.
                Ball.transform.localPosition = exitBallPos;
                Ball.transform.DOScale(new Vector3(2, 2, 2), 0.5f).SetEase(Ease.Flash)
                .OnComplete(() => {
                    isMove = false;
                    Ball.SetActive(true);
                });
            });
    }

    /// <summary>
    /// 球所受到的力，
    /// </summary>
    /// <param name="StartPosition">刚开始拉拽的点的位置</param>
    /// <param name="mousePostion">鼠标放开时的位置</param>
    /// <param name="time"></param>
    /// <param name="slideVector">拉拽的方向</param>
    public void ApplyForce(Vector3 StartPosition, Vector3 mousePostion, float time, slideVector slideVector) {

        // Plays the launch sound only when the normal audio setting is on.
        if (TipManager.GameManager.audioType == AudioType.Nomal) {

            int randNum = UnityEngine.Random.Range(0, 2);
            float vol = 1f;
            if (randNum == 0) {
                TipManager.SoundManager.PlayAudioByName("huidong", vol);
            }
            else {
                TipManager.SoundManager.PlayAudioByName("huidong", vol);
            }



        }

        // The pin is released even for a downward swipe, which then returns without adding force.
        isMove = false;
        if (slideVector == global::slideVector.down) {
            return;
        }
        isStart = true;
        isController = false;
        // Launch speed is time times Force (26), and any value above 20 is set to 22; the
        // direction is the drag vector, rounded to whole numbers per axis.
        v0 = mousePostion - StartPosition;
        float f = time * Force;
        if (f > 20.0f) {
            f = 22.0f;
        }
        Vector2 dir = (v0).normalized * f;
        // Example: time 0.5 gives f = 13; a drag of (3, 4) normalizes to (0.6, 0.8), giving (7.8,
        // 10.4), which rounds to (8, 10) and is applied as an instant velocity change.
        Vector2 f_temp = new Vector2(int.Parse(Math.Round(dir.x) + string.Empty), int.Parse(Math.Round(dir.y) + string.Empty));
        rigidbody.AddForce(f_temp, ForceMode.VelocityChange);

        //是第一次玩游戏不分数阶段的新手引导
        if (TipManager.GameManager.isFirstEnterGame) {
            //关卡中的所有引导都被做完了以后删除引导提示
            if (BeginnerTutorial._Bind.isTanskDone[0] &&
                BeginnerTutorial._Bind.isTanskDone[1] &&
                BeginnerTutorial._Bind.isTanskDone[2]

                ) {
                // With all three tutorial tasks done, the first-play flag is cleared.
                TipManager.GameManager.isFirstEnterGame = false;
            }
            //引导操作说明
            else if (!BeginnerTutorial._Bind.isTanskDone[0]) {
                // The first launch completes tutorial step 0.
                BeginnerTutorial._Bind.GuideDotween_1(false);
                BeginnerTutorial._Bind.isTanskDone[0] = true;
                BeginnerTutorial._Bind.isRunGuide[0] = false;
            }

            else if (!BeginnerTutorial._Bind.isTanskDone[2] &&
                BeginnerTutorial._Bind.isTanskDone[1]) {
                // Step 2 can only complete after step 1, which the click handler in Update marks;
                // this also ends the first-play state.
                BeginnerTutorial._Bind.GuideDotween_3(false);
                BeginnerTutorial._Bind.isTanskDone[2] = true;
                BeginnerTutorial._Bind.isRunGuide[2] = false;
                BeginnerTutorial._Bind.isRunGuide[1] = false;
                BeginnerTutorial._Bind.isRunGuide[0] = false;
                //关闭挡板遮挡
                TipManager.GameManager.isFirstEnterGame = false;
            }
        }
        // Marks the ball as launched, so the next valid click in Update ends the shot; IsAddForce
        // starts stop detection.
        isMayTouch = false;
        TipManager.BottleManager.FaceDotween(FaceState.SURPRISED);
        if (TipManager.GameManager.isFirstEnterGame) {
            Analytics.Instance.Send("Process_1:FirstMove");
        }
        IsAddForce = true;
    }

    /// <summary>
    /// 克隆球受到的力跟本体球力的大小形成互补，给人一种镜面运动的感觉
    /// </summary>
    /// <param name="StartPosition"></param>
    /// <param name="mousePostion"></param>
    /// <param name="time"></param>
    /// <param name="slideVector"></param>
    public void Clone_ApplyForce(Vector3 StartPosition, Vector3 mousePostion, float time, slideVector slideVector) {
        // Uses the same drag and Force clamp as ApplyForce but negates the result, so each clone
        // moves opposite to the main ball.
        isMove = false;
        if (slideVector == global::slideVector.down) {
            return;
        }
        isController = false;

        // The vector is the same on every pass; an empty CloneBall list applies nothing.
        for (int i = 0; i < CloneBall.Count; i++) {

            v0 = mousePostion - StartPosition;
            float f = time * Force;
            if (f > 20.0f) {
                f = 22.0f;
            }
            Vector2 dir = (v0).normalized * f;
            Vector2 f_temp = new Vector2(int.Parse(Math.Round(dir.x) + string.Empty), int.Parse(Math.Round(dir.y) + string.Empty));
            CloneBall[i].GetComponent<Rigidbody>().AddForce(-f_temp, ForceMode.VelocityChange);
        }
    }

    /// <summary>
    /// 过关与输
    /// </summary>
    public void PassGradeIE() {
        // Runs PassGrade as a coroutine on this component.
        StartCoroutine(PassGrade());
    }



    /// <summary>
    /// Blocks clicks at once, then waits two seconds before acting; outside SIX_LOCK mode nothing
    /// else happens.
    /// </summary>
    IEnumerator PassGrade() {
        ControllerHPInterval();
        yield return new WaitForSeconds(2f);
        if (TipManager.GameManager.gMode == GameMode.SIX_LOCK) {
            // Keeps the highest level ID reached in PlayerPrefs and sends the level event only
            // when that record rises.
            if (!PlayerPrefs.HasKey("EventLevel")) {
                PlayerPrefs.SetInt("EventLevel", TipManager.GameManager.ID);
                Analytics.Instance.Send("Process_1:Level:" + TipManager.GameManager.ID);
            }
            else {
                int num = PlayerPrefs.GetInt("EventLevel");
                if (TipManager.GameManager.ID > num) {
                    PlayerPrefs.SetInt("EventLevel", TipManager.GameManager.ID);
                    Analytics.Instance.Send("Process_1:Level:" + TipManager.GameManager.ID);
                }
            }
            BeginnerTutorial._Bind.GuideDotween_2(false);
            TipManager.UIManager.isDefaultOrVectory = true;
            // Grades 6 and 12 end a set of six: the challenge view and balance screen are shown,
            // and the next grade unlocks except at map 9 grade 12.
            if (TipManager.GameManager.grade == 6 || TipManager.GameManager.grade == 12) {
                if (TipManager.GameManager.Map == 9 && TipManager.GameManager.grade == 12) {
                    TipManager.UIManager.isUseBomb = true;
                    ChallangeModeCon._instance.UpdateView(true, ChallangeModeCon._instance.SixId);
                    TipManager.UIManager.SixModeBanlance();
                }
                else {
                    ChallangeModeCon._instance.Six_isLockNextGrade();
                    TipManager.UIManager.isUseBomb = true;
                    ChallangeModeCon._instance.UpdateView(true, ChallangeModeCon._instance.SixId);
                    TipManager.UIManager.SixModeBanlance();
                }
            }
            else if (PlayerPrefs.GetInt("GuideOne") == 0 && TipManager.GameManager.Map == 1 && TipManager.GameManager.grade == 2) {
                // While the first guide is unfinished, map 1 grade 2 shows the guided balance
                // screen.
                TipManager.UIManager.isUseBomb = true;
                TipManager.UIManager.SixModeBlanceForGuide();
            }
            else {
                // Other grades hide the shadow and load the next grade directly.
                TipManager.BallShadowManager.ShadowObj.SetActive(false);
                TipManager.GameManager.UpdateNewGrade();

            }

        }
    }

    /// <summary>
    /// 所有球的位置
    /// </summary>
    /// <returns></returns>
    public Vector3 BallPosCon() {
        // Same lookup as BallPosConWithoutEffect, but it also shows the ball's stay effect for 0.6
        // seconds.
        StartCoroutine(BallStayEffectController());
        Grade g = TipManager.GameManager.config.FindGradeById(TipManager.GameManager.grade);
        for (int i = 0; i < g.ballList.Count; i++) {
            if (g.ballList[i].type == BallType.Ball) {
                return g.ballList[i].transfrom;
            }
        }
        // A grade with no entry of type Ball gives the origin.
        return new Vector3(0, 0, 0);
    }
    public Vector3 BallPosConWithoutEffect() {
        Grade g = TipManager.GameManager.config.FindGradeById(TipManager.GameManager.grade);
        for (int i = 0; i < g.ballList.Count; i++) {
            if (g.ballList[i].type == BallType.Ball) {
                return g.ballList[i].transfrom;
            }
        }
        return new Vector3(0, 0, 0);
    }


    public void BallStayEffectContro() {
        StartCoroutine(BallStayEffectController());
    }
    /// <summary>
    /// Turns the effect on, waits 0.6 seconds, then turns it off.
    /// </summary>
    IEnumerator BallStayEffectController() {
        TipManager.BallManager.Ball.GetComponent<BallTriiger>().BallStayEffect.SetActive(true);
        yield return new WaitForSeconds(0.6f);
        TipManager.BallManager.Ball.GetComponent<BallTriiger>().BallStayEffect.SetActive(false);
    }


    /// <summary>
    /// 是否在默认的设计的位置
    /// </summary>
    /// <returns></returns>
    public bool isInDefaultPos_Ball() {
        Grade g = TipManager.GameManager.config.FindGradeById(TipManager.GameManager.grade);
        for (int i = 0; i < g.ballList.Count; i++) {
            if (g.ballList[i].type == BallType.Ball) {
                // Compares with Unity's Vector3 equality, which tolerates tiny float differences;
                // false if the grade has no Ball entry.
                return g.ballList[i].transfrom == Ball.transform.localPosition;
            }
        }
        return false;
    }
}
