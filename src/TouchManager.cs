/*
 * Turns mouse presses and drags during the Game state into a launch of the ball and its clones. A
 * press counts only when its raycast point lies within 3 units of the ball and no 0.5 s cooldown
 * is running. Drags move the slide effect to the pointer, classify the swipe direction into
 * currentVector and set flags on BallManager and BottleManager. Release turns the drag length and
 * the time spent dragging into a force and passes it to BallManager. State carries between GUI
 * events in fields, so each release depends on the press and drags before it.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using DG;
using System;

/// <summary>  
/// 滑动方向枚举类  
/// </summary>  
public enum slideVector
{
    /// <summary>
    /// This is the starting value. Drags set up, down, left or right, and every release sets end.
    /// </summary>
    None,
    up,
    down,
    left,
    right,
    end
}

/// <summary>
/// 触摸管理类
/// </summary>
public class TouchManager : MonoBehaviour
{
    #region 列出所有的成员变量

    /// <summary>  
    /// 触控点1最开始的点位置  
    /// </summary>  
    Vector2 touchFirst = Vector2.zero;
    /// <summary>  
    /// 触控点1的开始结束点位置  
    /// </summary>  
    Vector2 touchStart = Vector2.zero;
    /// <summary>  
    /// 触控点2的开始结束点位置  
    /// </summary>  
    Vector2 touchSecond = Vector2.zero;
    /// <summary>  
    /// 触控点1的开始结束点位置  
    /// </summary>  
    Vector2 touchEnd = Vector2.zero;
    /// <summary>  
    /// 滑动方向标识  
    /// </summary>  
    public slideVector currentVector = slideVector.None;
    /// <summary>  
    /// 触控间隔时间  
    /// </summary>  
    float timer = 0f;
    /// <summary>
    /// A swipe is classified only once timer exceeds this value. At 0.001 s, almost every drag
    /// event qualifies.
    /// </summary>
    public float offsetTime = 0.001f;
    /// <summary>  
    /// 每次滑动的距离  
    /// </summary>  
    public float SlidingDistance = 80f;

    [Range(10, 200)]
    public int offest = 161;
    [Range(10, 200)]
    public int offesty = 154;
    public EventType pe = EventType.Ignore;

    /// <summary>
    /// True when the last press landed within 3 units of the ball while no cooldown ran. It gates
    /// the slide effect, isDragEnd and the launch on release.
    /// </summary>
    public bool isQiYonng = true;

    //是否允许发生旋转
    private bool isOk = true;

    //关于小球的触摸事件与相机
    //小球的移动的最小距离
    private float UnitDis = 0.2f;
    //小球触摸移动的最大时间
    private float MaxTime = 1.25f;
    //小球移动的最长拉伸距离
    private float MaxDistance = 5f;
    /// <summary>
    /// Force added per world unit of drag, so a drag clamped to MaxDistance of 5 contributes 5 ×
    /// 0.08 = 0.4.
    /// </summary>
    private float Unitdistance = 0.08f;
    /// <summary>
    /// 小球线性效果
    /// </summary>
    private GameObject lineEffect;
    public bool isDragEnd = false;
    public bool isRotate = false;
    public float dis = 0f;
    //用于记录小球触摸移动的距离
    public float distance = 0f;

    //拖拽小球差值

    [Range(0, 50)]
    public float A = 0;
    //拖拽小球的相差时间
    [Range(10, 30)]
    private int S_second;
    private int E_second;

    /// <summary>
    /// Set in Start to 1 / MaxTime, which is 0.8, and used to scale the hold-time part of the
    /// force.
    /// </summary>
    private float Unittime;
    #endregion


    #region 方法

    private void Awake()
    {
        // Registers this instance so that other code can reach it through TipManager.TouchManager.
        TipManager.SetTouchManager(this);
        //初始化小球的效果
        lineEffect = GameObject.Find("Effect/Effect_HuaDong");
    }
    // Use this for initialization
    void Start()
    {
        // With MaxTime at 1.25, this gives Unittime = 0.8.
        Unittime = 1f / MaxTime;
    }

    /// <summary>
    /// 获取小球对象
    /// </summary>
    public GameObject myball
    {
        // Searches by tag on every access and returns the first child of the BALL object, so that
        // object needs at least one child.
        get { return GameObject.FindGameObjectWithTag("BALL").transform.GetChild(0).gameObject; }
    }

    /// <summary>
    /// Runs after a launch. It hides the boom animation if it is showing and records that on
    /// GameManager, then clears isOk for 0.5 s so that presses in that window cannot grab the ball.
    /// </summary>
    IEnumerator MouseDown()
    {
        if (TipManager.GameManager.boomAnimator.gameObject.activeSelf)
        {
            TipManager.GameManager.isShowHintBoomAnim = true;
            TipManager.GameManager.boomAnimator.gameObject.SetActive(false);
        }
        isOk = false;
        yield return new WaitForSeconds(0.5f);
        isOk = true;
    }

    //是否需要移动
    bool isNeedMove;

    bool isStartDrage = false;

    float LineEffectTimer = 0f;


    bool ismousetimer = false;
    float mouseTime = 0f;
    float BallDragTimer = 0f;
    bool IsNeedController = false;
    bool isStartDragMyself = false;
    private void Update()
    {
        // mouseTime counts only from the first drag event until release, so a press held without
        // moving adds nothing.
        if (ismousetimer)
        {
            mouseTime += Time.deltaTime;
        }
    }
    /// <summary>  
    /// Called when a GUI event occured.  
    /// 
    /// 游戏开始，进行手势的检测
    /// </summary>
    private void OnGUI()
    {
        //只有游戏运行过程中进行手势检测
        if (TipManager.GameManager.CurGameState == GameState.Game)
        {
            // Input is ignored unless BallManager reports both isOpen and isMayTouch.
            if (TipManager.BallManager.isOpen && TipManager.BallManager.isMayTouch)
            {
                if (isStartDragMyself)
                {
                    BallDragTimer += Time.deltaTime;
                    // Both timers are reset on press and LineEffectTimer grows per drag event, so
                    // holding still while dragging lets BallDragTimer pull ahead by 2 seconds and
                    // cancels the pending move.
                    if (BallDragTimer - LineEffectTimer >= 2f)
                    {
                        TipManager.BallManager.BallStayEffectContro();
                        isNeedMove = false;
                    }
                }
                //鼠标按下时获取点击位置
                if (Event.current.type == EventType.MouseDown)
                {
                    // A press resets both timers and re-arms isNeedMove, so each gesture starts
                    // fresh.
                    isStartDrage = true;
                    LineEffectTimer = 0f;
                    BallDragTimer = 0f;
                    isNeedMove = true;
                    pe = EventType.MouseDown;

                    RaycastHit hit;
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);



                    isRotate = false;

                    //触控点开始的位置  
                    touchFirst = Event.current.mousePosition;

                    if (Physics.Raycast(ray, out hit))//触发这个硬气的碰撞器
                    {
                    }


                    //判断一个位置，当鼠标没有几小球时，不允许

                    float DisDistance = Vector3.Distance(hit.point, myball.transform.position);

                    // The distance is stored in dis so it can be inspected, whether or not the
                    // press is accepted.
                    dis = DisDistance;
                    // The press must fall within 3 world units of the ball and outside the
                    // post-launch cooldown. Only then is touchStart recorded.
                    if (DisDistance <= 3f && isOk)
                    {
                        isQiYonng = true;
                        touchStart = hit.point;
                    }
                    else {
                        isQiYonng = false;
                    }
                }
                //触控后移动过程  
                if (Event.current.type == EventType.MouseDrag)
                {
                    ismousetimer = true;
                    LineEffectTimer += Time.deltaTime;
                    isStartDragMyself = true;
                    pe = EventType.MouseDrag;
                    isDragEnd = false;
                    // S_second holds only the wall-clock second, from 0 to 59, of the latest drag.
                    S_second = DateTime.Now.Second;

                    TipManager.BottleManager.isHitOk = false;
                    isRotate = true;
                    TipManager.BallManager.isCencel = true;
                    //获取DRAG结束的位置
                    touchSecond = Event.current.mousePosition;

                    RaycastHit hit;
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);


                    if (Physics.Raycast(ray, out hit))
                    {
                    }
                    // The slide effect follows the pointer's hit point only while the grab is
                    // valid and no cooldown is running.
                    if (isQiYonng && isOk)
                    {
                        lineEffect.transform.position = hit.point;
                    }

                    timer += Time.deltaTime;
                    //在每个offsetTime滑动一次  
                    if (timer > offsetTime)
                    {
                        touchSecond = Event.current.mousePosition;
                        // This is the previous point minus the current one in GUI coordinates.
                        // Dragging 200 px to the left gives dire = (200, 0).
                        Vector2 dire = touchFirst - touchSecond;
                        float x = dire.x;
                        float y = dire.y;

                        // With SlidingDistance at 80 and dire = (200, 0), the first test passes (0
                        // + 80 < 200 and 0 > −280), so the swipe is left. A repeated direction
                        // returns early and skips the touchFirst update below.
                        if (y + SlidingDistance < x && y > -x - SlidingDistance)
                        {
                            if (currentVector == slideVector.left)
                            {
                                return;
                            }
                            currentVector = slideVector.left;
                        }
                        else if (y > x + SlidingDistance && y < -x - SlidingDistance)
                        {
                            if (currentVector == slideVector.right)
                            {
                                return;
                            }
                            currentVector = slideVector.right;
                        }
                        else if (y > x + SlidingDistance && y - SlidingDistance > -x)
                        {
                            if (currentVector == slideVector.up)
                            {
                                return;
                            }
                            currentVector = slideVector.up;
                        }
                        else if (y + SlidingDistance < x && y < -x - SlidingDistance)
                        {
                            if (currentVector == slideVector.down)
                            {
                                return;
                            }
                            currentVector = slideVector.down;
                        }
                        //方向向量交换  
                        touchFirst = touchSecond;

                    }
                }


                if (Event.current.type == EventType.MouseUp)
                {
                    //结束的时候
                    ismousetimer = false;

                    isStartDragMyself = false;


                    // isDragEnd is raised only when a drag followed a valid grab. A plain click
                    // does not raise it.
                    if (pe == EventType.MouseDrag && isQiYonng)
                    {
                        isDragEnd = true;
                        TipManager.BallManager.MyDragEndForHPInterval = true;
                    }
                    pe = EventType.MouseUp;
                    isRotate = false;
                    //获取射线
                    RaycastHit hit;
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                    if (Physics.Raycast(ray, out hit))
                    {
                    }
                    // touchStart and touchEnd are world hit points stored as Vector2, so
                    // Vector2.Distance below ignores their z components.
                    touchEnd = hit.point;

                    {
                        //释放小球时，不拉扯了

                        if (isQiYonng && timer >= 0.001f && timer <= 3f)
                        {
                            // Every clone ball is made non-kinematic so that physics can move it
                            // once force is applied.
                            for (int ti = 0; ti < TipManager.BallManager.CloneBall.Count; ti++)
                            {
                                TipManager.BallManager.CloneBall[ti].GetComponent<Rigidbody>().isKinematic = false;
                            }
                            //在该状态下计算touchStart 与touchEnd 之间的向量距离
                            float UnitVal_distance = Vector2.Distance(touchStart, touchEnd);
                            // The drag length is capped at MaxDistance, which is 5.
                            if (UnitVal_distance > MaxDistance)
                            {
                                UnitVal_distance = MaxDistance;
                            }

                            distance = UnitVal_distance;
                            TipManager.BallManager.ControllerEffect(false);

                            float force = 0f;

                            // Example: a drag length of 5 with mouseTime 0.3 gives 5 × 0.08 +
                            // (0.625 − 0.3) × 0.8 = 0.66. With mouseTime 1.5 the result is −0.3,
                            // which is clamped to 0. Quicker releases therefore hit harder.
                            float temp = 0f;

                            //使用Unitdistance 与按下时间计算出最终的值
                            temp = UnitVal_distance * Unitdistance + (MaxTime / 2 - mouseTime) * Unittime;

                            if (temp <= 0) temp = 0f;

                            force = temp;

                            BallDragTimer = 0f;

                            mouseTime = 0f;

                            E_second = DateTime.Now.Second;

                            // isNeedMove is false if the 2-second stay check fired during this
                            // drag. In that case the ball is not launched and no cooldown starts.
                            if (isNeedMove)
                            {
                                TipManager.BallManager.ApplyForce(touchStart, touchEnd, force, currentVector);
                                StartCoroutine(MouseDown());
                            }

                            // Clone balls receive the same start, end, force and direction
                            // whenever GameManager lists any clones, even if the main ball was
                            // held back.
                            if (TipManager.GameManager.CloneBallList.Count != 0)
                            {
                                TipManager.BallManager.Clone_ApplyForce(touchStart, touchEnd, force, currentVector);
                            }
                            touchStart = Vector2.zero;
                            touchEnd = Vector2.zero;
                        }

                        // timer and currentVector reset on every release, even when no launch
                        // happened.
                        timer = 0f;
                        currentVector = slideVector.end;
                    }
                }
            }
        }
    }
    #endregion  
}
