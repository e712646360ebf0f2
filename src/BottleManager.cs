/*
 * Drives the hoop object's response to a made shot and its looping idle animation. A scoring call,
 * either BasketBall directly or OnTriggerBall through OnTriggerBall_IE, halts the ball, flags the
 * hit, then branches on the combo count. At three or more in Challange or SIX_LOCK mode, it resets
 * the ball and starts the reward round through AnimDoTween(Reward). Otherwise it closes the
 * scoring trigger, plays the squash tween and adds score. The isFirstEnter flag links these paths:
 * it picks the effect shown and what EnterRewardGrade receives, and it is restored once a normal
 * pass ends; colliders are addressed by child index 0 to 2 throughout.
 */
#region using

using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;

#endregion

public class BottleManager : MonoBehaviour
{
    #region 球进入篮筐成功

    private float        myTime;
    private Transform    ball;
    /// <summary>
    /// This class only ever sets isHitOk and IsTriggerBall to true, in both scoring paths; nothing
    /// here sets them back to false.
    /// </summary>
    public  bool         isHitOk;          //投篮成功
    public  bool         isInReward;       //在奖励关卡中
    public  bool         isEnterInBasketball;
    [Header("旋转速度")] [Range(0, 30)]    public float RoateSpeed = 10f;
    public  GameObject   face;
    public  Sprite[]     spriteFace;
    private float        BottleAnimationtimer;

    public bool IsOverLevel;
    private bool             isStartPlayAni;
    public  bool             IsTriggerBall;
    public  bool             IsAreadlyBingo;
    /// <summary>
    /// Starts true, is cleared by the first reward entry, and is set true again when a None or Quit
    /// animation finishes, so a chain of reward shots shows Eff_DeFen first and Eff_KongXinDeFen
    /// after that.
    /// </summary>
    private bool             isFirstEnter = true;     //第一次进入奖励关卡
    public  bool             isOpen       = true;
    public  bool             IsUpdateLevel = true;
    public  bool             IsHollowBall = true;

    #endregion

    #region 生命周期模块

    /// <summary>
    /// 初始化策划需要用到的数据
    /// </summary>
    private void Awake()
    {
        // Registers itself before reading TipManager.BallManager, so the ball manager must already
        // be set when this Awake runs; face is replaced by the child named Mask, whatever the
        // inspector held.
        TipManager.SetBottleManager(this);
        ball = TipManager.BallManager.Ball.transform;
        face = transform.Find("Mask").gameObject;
    }

    public Transform Bottle
    {
        get { return transform; }
    }

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    private void Update()
    {
        // IsUpdateLevel starts true, so the first frame resets the timer and turns the idle
        // animation on; it is read before IsOverLevel, so if both are set in one frame the
        // animation ends up off.
        if (IsUpdateLevel)
        {
            BottleAnimationtimer = 0;
            isStartPlayAni       = true;
            IsUpdateLevel        = false;
        }

        if (IsOverLevel)
        {
            isStartPlayAni = false;  //过关
            IsOverLevel    = false;
        }

        // 篮筐动画 
        if (isStartPlayAni && !TipManager.GameManager.IsBasKetBallLevel)
        {
            BottleAnimationtimer += Time.deltaTime;

            // The timer is advanced before the test, so the tween restarts near the start of each
            // 6 s span: at 60 fps the first frame has timer 0.0167, below 0.05, and the next
            // restart comes once the timer passes 6.0.
            if (BottleAnimationtimer % 6 < 0.05f)
                GetComponent<DOTweenAnimation>().DORestart();
        }
    }

    #endregion

    #region "进球模块"

    // 投球成功
    // 篮球关
    public void BasketBall()
    {
        // Sound and vibration play only with audioType Nomal, and vibration is also skipped when
        // isDisableShake is set.
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            if (!TipManager.GameManager.isDisableShake)
            {
                long duration = 30;
                TallaFen.Tools.IAP.IxlatorIAPSDK.vibrate(duration, 20);
            }

            TipManager.SoundManager.PlayAudioByName("BallInto", 1f);
        }

        IsTriggerBall = true;
        isHitOk       = true;

        // Blocks the ball until a branch below reopens it; only the reward branch sets isOpen back
        // to true.
        TipManager.BallManager.isOpen = false;

        // Three or more in a row counts as a reward shot; in modes other than Challange and
        // SIX_LOCK this branch only plays the effect and leaves the ball closed.
        if (TipManager.GameManager.comb_count >= 3)
        {
            if (isFirstEnter)
                TipManager.EffectManager.PlayEffectByName("Eff_DeFen", gameObject.transform.gameObject, true, false);
            else
                TipManager.EffectManager.PlayEffectByName("Eff_KongXinDeFen", gameObject.transform.gameObject, true, false);

            if (TipManager.GameManager.gMode == GameMode.Challange || TipManager.GameManager.gMode == GameMode.SIX_LOCK)
            {
                // A level with a moving ball is rebuilt whole; otherwise the scene items move and
                // the ball is put back at the position BallPosCon returns.
                if (BallTriiger._instance.isHavingMontionBall)
                {
                    TipManager.GameManager.RestartMoveBallLevel();
                }
                else
                {
                    TipManager.GameManager.UpdateThingsPos_IE();
                    ball.transform.localPosition = TipManager.BallManager.BallPosCon();
                }

                TipManager.BallManager.isOpen          = true;
                isInReward                             = true;
                TipManager.BallManager.EffectTail.SetActive(false);
                TipManager.BallManager.isMove = true;
                AnimDoTween(GameType.Reward);
            }
        }
        else
        {
            isInReward = false;

            // isInReward was just cleared, so the choice rests on grade alone: grade 12 gives
            // Eff_TongGuan, grade 13 gives Eff_DeFen.
            if (TipManager.GameManager.grade % 6 == 0 && !isInReward)
                TipManager.EffectManager.PlayEffectByName("Eff_TongGuan", gameObject.transform.gameObject, true, false);
            else
                TipManager.EffectManager.PlayEffectByName("Eff_DeFen", gameObject.transform.gameObject, true, false);

            // Child 2's trigger is turned off here and again by CLOSEALL, which also disables the
            // capsule colliders on children 0 and 1.
            transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
            GetSetState(BottleState.CLOSEALL);
            AnimDoTween(GameType.None);
            TipManager.GameManager.UpdateHp_Bomb_Grade(UIState.Score, false);
        }
    }
    /// <summary>
    /// BASKETBALL enables the capsule colliders on children 0 and 1 with the child 2 box off, NOMAL
    /// is the reverse, CLOSEALL disables all three and NONE changes nothing; the object needs those
    /// three children carrying those collider types.
    /// </summary>
    public void GetSetState(BottleState st)
    {
        switch (st)
        {
            case BottleState.NONE:

                break;
            case BottleState.BASKETBALL:
                transform.GetChild(0).GetComponent<CapsuleCollider>().enabled = true;
                transform.GetChild(1).GetComponent<CapsuleCollider>().enabled = true;
                transform.GetChild(2).GetComponent<BoxCollider>().enabled     = false;

                break;
            case BottleState.NOMAL:
                transform.GetChild(0).GetComponent<CapsuleCollider>().enabled = false;
                transform.GetChild(1).GetComponent<CapsuleCollider>().enabled = false;
                transform.GetChild(2).GetComponent<BoxCollider>().enabled     = true;

                break;
            case BottleState.CLOSEALL:
                transform.GetChild(0).GetComponent<CapsuleCollider>().enabled = false;
                transform.GetChild(1).GetComponent<CapsuleCollider>().enabled = false;
                transform.GetChild(2).GetComponent<BoxCollider>().enabled     = false;

                break;
            default:
                // Values outside the four handled states throw instead of being ignored.
                throw new ArgumentOutOfRangeException("st", st, null);
        }
    }

    /// <summary>
    /// Entry point for the delayed scoring path; OnTriggerBall is an iterator, so calling it
    /// without StartCoroutine would not run its body.
    /// </summary>
    public void OnTriggerBall_IE()
    {
        StartCoroutine(OnTriggerBall());
    }

    /// <summary>
    /// 进球后延迟一段时间显示特效，使效果更真实
    /// </summary>
    private IEnumerator OnTriggerBall()
    {
        // The ball's velocity is zeroed before anything else, so it stops moving while the effects
        // play.
        TipManager.BallManager.rigidbody.velocity = new Vector3(0, 0, 0);
        IsTriggerBall = true;
        isHitOk       = true;
        TipManager.BallManager.isOpen = false;
        // A zero-second wait still pushes the rest of the body to a later frame.
        yield return new WaitForSeconds(0);

        if (TipManager.GameManager.comb_count >= 3)
        {
            if (isFirstEnter)
                TipManager.EffectManager.PlayEffectByName("Eff_DeFen", gameObject, false, false);
            else
                TipManager.EffectManager.PlayEffectByName("Eff_KongXinDeFen", gameObject, false, false);

            if (TipManager.GameManager.gMode == GameMode.Challange || TipManager.GameManager.gMode == GameMode.SIX_LOCK)
            {
                // Unlike BasketBall, this path shows the reward hint once, clearing
                // IsFirstGameForRewardModel so later reward rounds skip it.
                if (TipManager.GameManager.IsFirstGameForRewardModel)
                {
                    TipManager.UIManager.RewardModelHint.SetActive(true);
                    TipManager.UIManager.RewardModelHint.GetComponent<DOTweenAnimation>().DORestart();
                    TipManager.GameManager.IsFirstGameForRewardModel = false;
                }

                if (BallTriiger._instance.isHavingMontionBall)
                {
                    TipManager.GameManager.RestartMoveBallLevel();
                }
                else
                {
                    TipManager.GameManager.UpdateThingsPos_IE();
                    ball.transform.localPosition = TipManager.BallManager.BallPosCon();
                }
                TipManager.BallManager.isOpen          = true;
                isInReward                             = true;
                TipManager.BallManager.EffectTail.SetActive(false);
                TipManager.BallManager.isMove = true;

                AnimDoTween(GameType.Reward);
            }
        }
        else
        {
            isInReward = false;

            if (TipManager.GameManager.grade % 6 == 0 && !isInReward)
            {
                TipManager.EffectManager.PlayEffectByName("Eff_TongGuan", gameObject, false, false);
                // Waits one second on the pass-level effect, so the squash tween and score update
                // start after it; the Eff_DeFen branch runs them at once.
                yield return new WaitForSeconds(1);
            }
            else
            {
                TipManager.EffectManager.PlayEffectByName("Eff_DeFen", gameObject, false, false);
            }

            // This path disables only the child 2 trigger and does not call CLOSEALL, so the
            // capsule colliders keep their state.
            transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
            AnimDoTween(GameType.None);
            TipManager.GameManager.UpdateHp_Bomb_Grade(UIState.Score, false);
        }
    }
    #endregion

    #region 第一次过关动画

    /// <summary>
    /// 不同情况下，篮筐、绳子所展示的动画不一样
    /// </summary>
    /// <param name="type"></param>
    public void AnimDoTween(GameType type, bool isBasketBallBombEffect = false)
    {
        // isBasketBallBombEffect is passed on only in the Bomb case; types without a case do
        // nothing.
        switch (type)
        {
            case GameType.Bomb:
                TipManager.EffectManager.PlayEffectByName("Eff_ZhaDan", gameObject, true, isBasketBallBombEffect);

                // With SetLoops(2) the 0.1 s scale-up to 2.4 runs twice, about 0.2 s, before
                // OnComplete settles the hoop at (2.15, 2, 2.15) and calls PassGradeIE.
                transform.DOScale(new Vector3(2.4f, 2.4f, 2.4f), .1f).SetLoops(2).SetEase(Ease.InOutBack).OnComplete(
                    () =>
                    {
                        transform.DOScale(new Vector3(2.15f, 2f, 2.15f), .1f);
                        TipManager.BallManager.PassGradeIE();
                    });
                break;
            case GameType.Reward:
                TipManager.BallManager.isMayTouch = true;

                // Only the first reward entry since the last pass passes true to EnterRewardGrade;
                // later entries pass false until a None or Quit case resets the flag.
                if (isFirstEnter)
                {
                    isFirstEnter = false;
                    TipManager.UIManager.EnterRewardGrade(true);
                }
                else
                {
                    TipManager.UIManager.EnterRewardGrade(false);
                }

                break;
            case GameType.None:
                // Same squash as Bomb but flattened in y to 2.1; isFirstEnter is restored only
                // inside OnComplete, after the tween ends.
                transform.DOScale(new Vector3(2.4f, 2.1f, 2.4f), .1f).SetLoops(2).SetEase(Ease.InOutBack).OnComplete(
                    () =>
                    {
                        transform.DOScale(new Vector3(2.15f, 2f, 2.15f), .1f);
                        TipManager.BallManager.PassGradeIE();
                        isFirstEnter = true;
                    });
                break;
            // Skips the squash and restores scale, pass and flag at once.
            case GameType.Quit:
                transform.DOScale(new Vector3(2.15f, 2f, 2.15f), .1f);
                TipManager.BallManager.PassGradeIE();
                isFirstEnter = true;
                break;

        }
    }

    #endregion

    #region get set方法

    /// <summary>
    /// 对触发器进行控制
    /// </summary>
    public void TriggerCon(bool isEnable)
    {
        // Toggles only the child 2 box trigger, the same one GetSetState switches.
        transform.GetChild(2).GetComponent<BoxCollider>().enabled = isEnable;
    }

    /// <summary>
    /// 对篮筐的脸部表情进行控制
    /// </summary>
    /// <param name="state"></param>
    public void FaceDotween(FaceState state)
    {
        // spriteFace needs at least four entries: JOY uses 0, SMILE 1, NOMAL 2 and SURPRISED 3.
        switch (state)
        {
            case FaceState.SMILE:
                face.GetComponent<SpriteRenderer>().sprite = spriteFace[1];
                break;
            case FaceState.JOY:
                face.GetComponent<SpriteRenderer>().sprite = spriteFace[0];

                // On the first game a JOY face also marks tutorial step 1 as run and starts its
                // second guide tween.
                if (TipManager.GameManager.isFirstEnterGame)
                {
                    BeginnerTutorial._Bind.isRunGuide[1] = true;
                    BeginnerTutorial._Bind.GuideDotween_2(true);
                }

                break;
            case FaceState.NOMAL:
                face.GetComponent<SpriteRenderer>().sprite = spriteFace[2];
                break;
            case FaceState.SURPRISED:
                face.GetComponent<SpriteRenderer>().sprite = spriteFace[3];
                break;
        }
    }

    #endregion

}
