/*
 * Shows and hides the first-game guide objects. Awake publishes the component through the static
 * _Bind and copies six target positions from trans into two waypoint arrays. GuideDotween_1 either
 * shrinks the first guide away or flies it along a curve through the first three waypoints and
 * settles it with a small scale tween, while GuideDotween_2 shows the second guide only on level
 * ID 1. Update works as a repeating timer that replays the first guide every 1.4 seconds while
 * isRunGuide[0] is set.
 */
using UnityEngine;
using DG.Tweening;

public class BeginnerTutorial : MonoBehaviour
{
    public GameObject ArrowImage;//箭头指示
    public Vector3[] Pos_01Arrty;//指示位置
    public Vector3[] Pos_02Arrty;//指示位置

    public static BeginnerTutorial _Bind;
    public Transform Alpha;
    public Transform noviceGuide1;
    public Transform noviceGuide2;
    public Transform panel;
    public GameObject gudieText;

    /// <summary>
    /// Must hold at least six transforms, and isRunGuide at least three entries, because Awake
    /// reads those indices and throws otherwise.
    /// </summary>
    public Transform[] trans;

    public bool[] isRunGuide;
    public bool[] isTanskDone;

    // 是否是第一次进入游戏
    public bool isFirstGame
    {
        // The first-game flag lives in TipManager.GameManager; this property only reads and writes
        // it.
        get
        {
            return TipManager.GameManager.isFirstEnterGame;
        }
        set
        {
            TipManager.GameManager.isFirstEnterGame = value;
        }
    }

    private Vector3 GuideDotween_1Pos;
    public Ease ease = Ease.Flash;
    /// <summary>
    /// Shared tick counter for both branches of Update. Its initial 1.88 is above the 1.4
    /// threshold, so the first frame with isRunGuide[0] set fires at once.
    /// </summary>
    public float time = 1.88f;

    private bool isFirstEnterGuideDotween_1 = true; //一进入gamescene1 执行

    private void Awake()
    {
        _Bind = this;
        isRunGuide[0] = false;
        isRunGuide[1] = false;
        isRunGuide[2] = false;
        // World positions are copied once here, replacing any Inspector values, so moving the
        // trans objects later does not change the path.
        Pos_01Arrty = new Vector3[] { trans[0].position, trans[1].position, trans[2].position };
        Pos_02Arrty = new Vector3[] { trans[3].position, trans[4].position, trans[5].position };
    }

    /// <summary>
    /// 新手指引1
    /// </summary>
    public void GuideDotween_1(bool isYun)
    {
        if (isYun == false)
        {
            GudieNewTansk(false);
            noviceGuide1.DOScale(new Vector3(0f, 0f, 0f), 0.3f).OnComplete(() =>
            {
                noviceGuide1.gameObject.SetActive(false);
            });
        }
        else
        {
            GuideDotween_1Pos = new Vector3(0.2f, 2.56f, -20f);
            // GudieNewTansk also deactivates noviceGuide1, so it must run before the
            // SetActive(true) below or the guide would stay hidden.
            GudieNewTansk(true);

            noviceGuide1.GetChild(0).transform.localPosition = GuideDotween_1Pos;
            noviceGuide1.gameObject.SetActive(true);

            // Moves the guide through the three waypoints in one second on a Catmull-Rom curve,
            // with the ease applied to this path tween. When it finishes, the guide jumps back to
            // the first waypoint at scale 0.7 and eases down to 0.5 over 0.3 seconds before its
            // first child is shown again.
            noviceGuide1.DOPath(Pos_01Arrty, 1, PathType.CatmullRom, PathMode.Ignore, 10, Color.red).OnComplete(() =>
            {
                noviceGuide1.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                noviceGuide1.GetChild(0).gameObject.SetActive(false);
                noviceGuide1.transform.position = trans[0].transform.position;
                noviceGuide1.transform.DOScale(new Vector3(0.5f, 0.5f, 0.5f), 0.3f).SetEase(ease).OnComplete(() =>
                {
                    noviceGuide1.GetChild(0).gameObject.SetActive(true);
                    isFirstEnterGuideDotween_1 = false;
                });
            }).SetEase(ease);
        }

    }

    /// <summary>
    /// 新手指引2
    /// </summary>
    public void GuideDotween_2(bool isYun2)
    {
        if (isYun2 == false)
        {
            noviceGuide2.DOScale(new Vector3(0f, 0f, 0f), 0.3f).OnComplete(() =>
            {
                noviceGuide2.gameObject.SetActive(false);
            });
        }
        else if (isYun2 == true)
        {
            if (TipManager.GameManager.ID == 1)
            {
                noviceGuide2.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// 2.0新手引导
    /// </summary>
    public void GuideDotween_2_0()
    {
    }

    /// <summary>
    /// 新手指引3
    /// </summary>
    public void GuideDotween_3(bool isYun3)
    {
    }
    /// <summary>
    /// 开启指示文本
    /// </summary>
    public void GudieNewTansk(bool isActive)
    {
        gudieText.SetActive(isActive);
        noviceGuide1.gameObject.SetActive(false);
    }

    private void Update()
    {
        if (isRunGuide[0])
        {
            time += Time.deltaTime;
            if (time >= 1.4f)
            {
                // The counter resets even when the state is not None, so a skipped tick waits a
                // full 1.4 seconds for the next try; at 60 frames per second that is about 84
                // frames.
                if (TipManager.GameManager.CurGameState == GameState.None)
                {
                    GuideDotween_1(true);
                }
                time = 0;
            }
        }

        if (isRunGuide[2])
        {
            time += Time.deltaTime;
            if (time >= 1.4f)
            {
                GuideDotween_3(true);
                time = 0;
            }
        }
    }

}
