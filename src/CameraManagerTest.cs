/*
 * Places the main camera for the current screen size, then follows a shot vertically. Awake sets
 * shared defaults and calls CheckRatio, which picks start, menu and target poses plus the DIS
 * offset by resolution and moves Camera.main there. During GameState.Game, Update compares ball
 * height plus DIS with m_UpperPoint and runs MoveUp or MoveDown each frame. MoveUp eases from the
 * start pose toward the target and then pushes further back, while MoveDown returns from the last
 * saved pose. m_SavedPosition and m_SavedRotation carry the current pose between them, and each
 * movement clears the other's timer when it begins.
 */
#region using

using UnityEngine;

#endregion

public class CameraManagerTest : MonoBehaviour
{
    #region 字段

    // 用于摄像机游戏视角数据
    [Header("主菜单摄像机位置")] public Vector3    m_CameraMenuPosition;
    [Header("摄像机开始位置")]     public Vector3    m_CameraStartPosition;
    [Header("摄像机开始旋转")]     public Vector3    m_CameraStartRotation;
    [Header("摄像机目标位置")]     public Vector3    m_CameraTargetPosition;
    [Header("摄像机目标旋转")]     public Vector3    m_CameraTargetRotation;
    [Header("摄像机状态")]         public State      m_CurrentState;
    [Header("摄像机视野")]         public float      m_Fov;
    [Header("摄像机向下持续时间")] public float      m_LerpDownTimer;
    [Header("返回主菜单持续时间")] public float      m_LerpToMenuTimer;
    [Header("摄像机向上持续时间")] public float      m_LerpUpTimer;
    /// <summary>
    /// Working rotation; its euler angles are set from the Vector3 fields and then copied to the
    /// camera.
    /// </summary>
    public                                      Quaternion m_Rotation;
    [Header("最高点")]             public float      m_UpperPoint;

    public static   bool    IsBlack;
    public static   bool    IsMoving;
    [Range(0, 20)] public float m_BlinkSpeed;
    public          float   BallVelotiyY_K;
    public          float   BallVelotiyY_K_DOwn;
    public          float   R;
    /// <summary>
    /// Added to the ball's y before the comparison with m_UpperPoint, so a larger DIS starts the
    /// climb at a lower ball: with m_UpperPoint 0.5, DIS 4.8 climbs once y exceeds -4.3, and DIS 3
    /// once y exceeds -2.5.
    /// </summary>
    public          float   DIS;
    public float time_down;                 // 摄像机向下时间
    /// <summary>
    /// Pose the camera was last moved to; MoveDown interpolates from these, so a descent starts
    /// from wherever the climb left off.
    /// </summary>
    public           Vector3 m_SavedPosition;
    public           Vector3 m_SavedRotation;
    public static    int     RatioIndex;
    public static    float   RatioPercent;
    public static    float   AspectRatio;
    public static    CameraManagerTest s_Instance;
    public  int m_CurrentHeight;

    public int m_CurrentWidth;

    #endregion

    private void Awake()
    {
        // Init runs before CheckRatio with the current screen size, and s_Instance is assigned
        // only after both.
        Init();
        CheckRatio(Screen.width, Screen.height);
        s_Instance = this;
    }
    /// <summary>
    /// 检测屏幕宽高比
    /// </summary>
    public void CheckRatio(int width, int height)
    {
        // Defaults applied for every size, overriding inspector values; m_UpperPoint is forced to
        // 0.5 and field of view to 9.
        m_CameraStartRotation  = new Vector3(5, 0, 0);
        m_Fov                  = 9f;
        // Uses the inspector z of m_CameraMenuPosition only for this first placement, which the
        // lines below replace with z -41.
        m_CameraStartPosition  = new Vector3(0, -3.09996f, m_CameraMenuPosition.z);
        m_Rotation.eulerAngles = m_CameraStartRotation;
        m_CameraTargetPosition = new Vector3(m_CameraStartPosition.x, -3.09996f, -90);              //CP定的摄像机结束位置
        m_UpperPoint           = 0.5f;
        Camera.main.transform.rotation = m_Rotation;
        Camera.main.fieldOfView        = m_Fov;
        Camera.main.transform.position = m_CameraStartPosition;
        m_CameraMenuPosition           = new Vector3(0, -3.09996f, -41f);
        m_CameraStartPosition          = new Vector3(0, -3.09996f, -41f);
        Camera.main.transform.position = m_CameraStartPosition;
        // Branches test height and width as landscape pixels, and the first match wins. A
        // 2732x2048 screen also meets the later 1668/2224 test, so this larger test must come
        // first; a portrait 1536x2048 screen matches no tablet branch and takes the last one.
        if (height >= 2048f && width >= 2732f) //iPad_Pro_129 
        {
            m_CameraStartRotation          = new Vector3(5, 0, 0);
            m_Rotation.eulerAngles         = m_CameraStartRotation;
            m_CameraMenuPosition           = new Vector3(0, -1.9f, -53.9f);
            m_CameraStartPosition          = new Vector3(0, -1.9f, -53.9f);
            // In every branch the target keeps the start's x and y, so the climb only moves the
            // camera back in z to -90 and levels the pitch.
            m_CameraTargetPosition         = new Vector3(m_CameraStartPosition.x, -1.9f, -90);
            Camera.main.transform.position = m_CameraStartPosition;
            Camera.main.transform.rotation = m_Rotation;
            DIS                            = 3f;
        }
        else if (height == 1536 && width == 2048)
        {
            m_CameraStartRotation          = new Vector3(5, 0, 0);
            m_Rotation.eulerAngles         = m_CameraStartRotation;
            m_CameraMenuPosition           = new Vector3(0, -1.83f, -53.9f);
            m_CameraStartPosition          = new Vector3(0, -1.83f, -53.9f);
            m_CameraTargetPosition         = new Vector3(m_CameraStartPosition.x, -1.83f, -90);
            Camera.main.transform.position = m_CameraStartPosition;
            Camera.main.transform.rotation = m_Rotation;
            DIS                            = 3f;
        }
        else if (height >= 1668 && width >= 2224) //iPad_Pro_12 或最新的 iPad
        {
            m_CameraStartRotation          = new Vector3(5, 0, 0);
            m_Rotation.eulerAngles         = m_CameraStartRotation;
            m_CameraMenuPosition           = new Vector3(0, -1.75f, -53.9f);
            m_CameraStartPosition          = new Vector3(0, -1.75f, -53.9f);
            m_CameraTargetPosition         = new Vector3(m_CameraStartPosition.x, -1.75f, -90);
            Camera.main.transform.position = m_CameraStartPosition;
            Camera.main.transform.rotation = m_Rotation;
            DIS                            = 3f;
        }
        else if (height == 768 && width == 1024)
        {
            m_CameraStartRotation          = new Vector3(5, 0, 0);
            m_Rotation.eulerAngles         = m_CameraStartRotation;
            // The only branch whose menu pose differs from its start pose: z -52.96 against -53.9.
            m_CameraMenuPosition           = new Vector3(0, -1.75f, -52.96f);
            m_CameraStartPosition          = new Vector3(0, -1.75f, -53.9f);
            m_CameraTargetPosition         = new Vector3(m_CameraStartPosition.x, -1.75f, -90);
            Camera.main.transform.position = m_CameraStartPosition;
            Camera.main.transform.rotation = m_Rotation;
            DIS                            = 3f;
        }
        else if (height == 540 && width == 960)
        {
            m_CameraStartRotation          = new Vector3(6, 0, 0);
            m_Rotation.eulerAngles         = m_CameraStartRotation;
            m_CameraMenuPosition           = new Vector3(0, -2.8f, -42.12f);
            m_CameraStartPosition          = new Vector3(0, -2.8f, -42.12f);
            m_CameraTargetPosition         = new Vector3(m_CameraStartPosition.x, -2.8f, -90);
            Camera.main.transform.position = m_CameraStartPosition;
            Camera.main.transform.rotation = m_Rotation;
            DIS                            = 4.8f;
        }
        else if (height == 640 && width == 960)
        {
            m_CameraStartRotation          = new Vector3(6, 0, 0);
            m_Rotation.eulerAngles         = m_CameraStartRotation;
            m_CameraMenuPosition           = new Vector3(0, -1.85f, -47.5f);
            m_CameraStartPosition          = new Vector3(0, -1.85f, -47.5f);
            m_CameraTargetPosition         = new Vector3(m_CameraStartPosition.x, -1.85f, -90);
            Camera.main.transform.position = m_CameraStartPosition;
            Camera.main.transform.rotation = m_Rotation;
            DIS                            = 4.8f;
        }
        else
        {
            // Fallback for every other size, with the same values as 960x540 and DIS 4.8.
            m_CameraStartRotation          = new Vector3(6, 0, 0);
            m_Rotation.eulerAngles         = m_CameraStartRotation;
            m_CameraMenuPosition           = new Vector3(0, -2.8f, -42.12f);
            m_CameraStartPosition          = new Vector3(0, -2.8f, -42.12f);
            m_CameraTargetPosition         = new Vector3(m_CameraStartPosition.x, -2.8f, -90);
            Camera.main.transform.position = m_CameraStartPosition;
            Camera.main.transform.rotation = m_Rotation;
            DIS                            = 4.8f;
        }
    }
    /// <summary>
    /// 初始化数据字段，关卡统一设置
    /// </summary>
    public void Init()
    {
        m_BlinkSpeed                = 6f;

        // A zero target rotation means the climb tilts from the 5 or 6 degree start pitch back to
        // level.
        m_CameraTargetRotation = new Vector3(0, 0, 0);
    }
    /// <summary>
    /// 摄像机向下运动
    /// </summary>
    private void MoveDown()
    {
        // The first descent frame clears the climb timer, so the next MoveUp starts from its
        // beginning.
        if (m_LerpDownTimer == 0)
        {
            m_LerpUpTimer = 0;
        }

        if (m_LerpDownTimer < time_down)
        {
            // The progress rate is at least 4 per second whatever the ball speed, so with
            // time_down 1 the descent takes at most 0.25 s.
            m_LerpDownTimer = Mathf.Min(time_down, m_LerpDownTimer + Time.deltaTime * Mathf.Max(4, BallManager.VelotiyY * BallVelotiyY_K_DOwn));
            // Lerp runs from the pose saved last frame with the running timer as t, so each frame
            // covers a growing share of what is left; t 0.5 halves the remaining gap, and once t
            // reaches 1 the camera sits on the start pose.
            m_Rotation.eulerAngles = Vector3.Lerp(m_SavedRotation, m_CameraStartRotation, m_LerpDownTimer);
            Camera.main.transform.position = Vector3.Lerp(m_SavedPosition, m_CameraStartPosition, m_LerpDownTimer);
            Camera.main.transform.rotation = m_Rotation;
            m_SavedPosition = Camera.main.transform.position;
            m_SavedRotation = m_Rotation.eulerAngles;

        }

        // The timer is clamped to time_down above, so it lands on it exactly when the descent ends.
        if (m_LerpDownTimer == time_down)
        {
            // Reaching the end clears both timers and IsMoving and returns to Idle, so Update
            // leaves the camera alone until the ball rises again.
            IsMoving        = false;
            m_LerpDownTimer = 0;
            m_LerpUpTimer   = 0;
            m_CurrentState  = State.Idle;
        }
    }
    /// <summary>
    /// 摄像机向上运动
    /// </summary>
    private void MoveUp()
    {
        // The first climb frame raises the static IsMoving flag and clears the descent timer.
        if (m_LerpUpTimer == 0)
        {
            IsMoving        = true;
            m_LerpDownTimer = 0;
        }

        if (m_LerpUpTimer < 1)
        {
            // The rate is capped at 5.5 per second. Phase one goes from the fixed start pose, not
            // the saved one, to the target, and a timer past 1 leaves Lerp clamped on the target.
            m_LerpUpTimer = Mathf.Min(3, m_LerpUpTimer + Time.deltaTime * Mathf.Min(5.5f, BallManager.VelotiyY * BallVelotiyY_K));
            m_Rotation.eulerAngles = Vector3.Lerp(m_CameraStartRotation, m_CameraTargetRotation, m_LerpUpTimer);
            Camera.main.transform.position = Vector3.Lerp(m_CameraStartPosition, m_CameraTargetPosition, m_LerpUpTimer);
            Camera.main.transform.rotation = m_Rotation;
            m_SavedPosition = Camera.main.transform.position;
            m_SavedRotation = m_Rotation.eulerAngles;
        }

        // An exact 1 is nudged to 1.01 so the test below, which needs more than 1, still starts
        // the second phase.
        if (m_LerpUpTimer == 1)
        {
            m_LerpUpTimer = 1.01f;
        }

        // The second phase also runs in the frame where phase one crosses 1: from timer 0.9 with a
        // step of 0.11 it reaches 1.01, then 1.12, putting z at -90.6 on the way from -90 to -95.
        if (m_LerpUpTimer > 1)
        {
            m_LerpUpTimer = Mathf.Min(4, m_LerpUpTimer + Time.deltaTime * Mathf.Min(5.5f, BallManager.VelotiyY * BallVelotiyY_K));
            Camera.main.transform.position = Vector3.Lerp(m_CameraTargetPosition, 
                new Vector3(m_CameraTargetPosition.x, m_CameraStartPosition.y, -95), m_LerpUpTimer - 1);
            m_SavedPosition = Camera.main.transform.position;
        }
    }

    private void Update()
    {
        if (TipManager.GameManager.CurGameState == GameState.Game)
        {
            // Checked every frame in Game state; a ball above the line forces MoveUp, even during
            // a descent.
            if (TipManager.BallManager.Ball.transform.position.y + DIS > m_UpperPoint)
            {
                m_CurrentState = State.MoveUp;
            }

            // Only a climb turns into a descent, so an Idle camera stays put while the ball is
            // low.
            if (TipManager.BallManager.Ball.transform.position.y + DIS <= m_UpperPoint &&
                m_CurrentState                                         == State.MoveUp)
            {
                m_CurrentState = State.MoveDown;
            }

            // Idle and GoToCheckpoints take no action here, and outside GameState.Game this switch
            // is not reached at all.
            switch (m_CurrentState)
            {
                case State.MoveUp:
                    MoveUp();
                    break;
                case State.MoveDown:
                    MoveDown();
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 摄像机镜头状态
    /// </summary>
    public enum State
    {
        Idle,
        MoveUp,
        MoveDown,
        GoToCheckpoints,
    }
}
