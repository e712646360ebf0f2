/*
 * Runs the level flow of a level-based ball game as a Unity component. It loads the chapter
 * GameConfig assets, keeps player progress in three lazily loaded JSON objects plus PlayerPrefs,
 * and builds each level by placing the ball, the container under Scene/Bottle and a pool of
 * reusable Scene/Obs children from a Grade's ballList. Start runs GameParameterInit, FastStartGame
 * and AnalyticsEvent in that order, so saved values are loaded before the level to resume is
 * picked. StartGame and UpdateNewGrade both end in ConfigDate, and UpdateHp_Bomb_Grade applies
 * bomb, grade, HP and score changes and then saves. Other managers are reached through TipManager,
 * which Awake points back at this instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using System.Linq;
using UnityEngine.UI;
using System;


/// <summary>
/// 游戏主程序
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// 音乐状态
    /// </summary>
    public AudioType audioType;
    #region properties
    /// <summary>
    /// GameMode
    /// </summary>
    public GameMode gMode = GameMode.Challange;
    /// <summary>
    /// GameState
    /// </summary>
    public GameState CurGameState = GameState.None;
    /// <summary>
    /// UiState
    /// </summary>
    public UIState UiState = UIState.None;
    /// <summary>
    /// Mode
    /// </summary>
    public Mode mode = Mode.None;
    /// <summary>
    /// BallRaway
    /// </summary>
    public BallRaway wayState = BallRaway.None;

    #endregion

    #region GameParame数值属性

    /// <summary>
    /// 当前地图配置文件
    /// </summary>
    [SerializeField, Header("当前地图配置文件")]
    public GameConfig config;
    /// <summary>
    /// 当前章节
    /// </summary>
    [Header("当前章节")]
    public int Map = 1;
    /// <summary>
    /// 当前关卡
    /// </summary>
    [Header("当前关卡")]
    public int grade = 1;
    /// <summary>
    /// 当前生命数
    /// </summary>
    [Header("当前生命数")]
    public int hp_count = 5;
    /// <summary>
    /// 当前炸弹数
    /// </summary>
    [Header("当前炸弹数")]
    public int bomb_count = 0;
    /// <summary>
    /// 当前分数
    /// </summary>
    [Header("当前分数")]
    public int score;
    /// <summary>
    /// 技巧分
    /// </summary>
    public int NomalScore;
    /// <summary>
    /// 当前模拟币数量
    /// </summary>
    [Header("当前模拟币数量")]
    public int Coin = 0;
    /// <summary>
    /// 当前复活抽奖概率
    /// </summary>
    [Header("当前复活抽奖概率")]
    public int ReliveProbability = 50;
    /// <summary>
    /// 最高分数
    /// </summary>
    [Header("最高分数")]
    public int BestScore = 10;
    /// <summary>
    /// 可用挑战次数
    /// </summary>
    [Header("可用挑战次数")]
    public int ChallangeCount = 3;
    /// <summary>
    /// 关卡数
    /// </summary>
    [Header("关卡数")]
    public int ID = 1;
    /// <summary>
    /// 连击次数量
    /// </summary>
    [Header("连击次数量")]
    public int comb_count;
    /// <summary>
    /// 挑战2通过多少关
    /// </summary>
    [Header("挑战2通过多少关")]
    public int challangePassCount;
    /// <summary>
    /// 通过多少关
    /// </summary>
    [Header("通过多少关")]
    public int passGradeID = 0;

    /// <summary>
    /// 是否禁用震屏
    /// </summary>
    [Header("是否禁用震屏")]
    public bool isDisableShake = false;

    /// <summary>
    /// 单机模式（无限次数模式）通过多少关解锁第9章(自定义)
    /// </summary>
    [Header("挑战2通过多少关解锁第9章(自定义)")]
    public int CustormpassGradeID = 0;
    /// <summary>
    /// 当前失败次数
    /// </summary>
    [Header("当前失败次数")]
    public int failCountNow;
    /// <summary>
    /// 地图配置文件对应的章节ID
    /// </summary>
    public List<int> list = new List<int>();
    /// <summary>
    /// 简单模式地图ID
    /// </summary>
    public List<int> mapList = new List<int>();


    /// <summary>
    /// Read from the PlayerPrefs key isShowBombHint in Awake; a missing key reads as 0.
    /// </summary>
    private int isShowBombHint = 0;

    #endregion

    #region Tranform组件
    /// <summary>
    /// Cached in Awake. The ball object itself is this transform's first child, which most methods
    /// reach through ball.transform.GetChild(0).
    /// </summary>
    private Transform ball;
    /// <summary>
    /// Scene/Bottle. Its first child is the container that ConfigDate moves, reshapes and gives
    /// colliders to, and its children 0 and 1 hold CapsuleColliders while child 2 holds a
    /// BoxCollider.
    /// </summary>
    private Transform bottle;
    /// <summary>
    /// Backing field for the Obs property. It is filled on first access, and several methods read
    /// this field directly, so they depend on Obs or ObsInit having run earlier.
    /// </summary>
    private Transform obs;
    /// <summary>
    /// Next unused Obs child while ConfigDate runs. Each obstacle entry takes the child at this
    /// index and then advances it, so callers reset it to 0 before configuring a level.
    /// </summary>
    private int obsIndex = 0;
    /// <summary>
    /// Scene root moved up and down by the level transition tweens; -1.21 is the resting Y that
    /// StartGame also sets.
    /// </summary>
    private Transform scene;
    /// <summary>
    /// Terrain/Plane, slid along X by UpdateNewGrade to -21.83 and back to 0 during a level change.
    /// </summary>
    private Transform plane;
    /// <summary>
    /// Trail object under the ball. It is turned off while a level is swapped and back on once the
    /// ball may move.
    /// </summary>
    private GameObject TailEffect;
    #endregion

    #region GameParame 变量
    /// <summary>
    /// Position in mapList used by the Grade case of UpdateHp_Bomb_Grade once grade passes 12; it
    /// starts at 0 and is only ever increased.
    /// </summary>
    private int index;
    /// <summary>
    /// 是否show过脚印
    /// </summary>
    public bool isCloseData;

    #endregion

    #region 地图配置文件
    /// <summary>
    /// Maps the number parsed from each config asset's name to that asset. InitMapConfig fills it,
    /// and Dictionary.Add throws if two names give the same number or if the fill runs twice.
    /// </summary>
    private Dictionary<int, GameConfig> MapConfigDict = new Dictionary<int, GameConfig>();
    #endregion

    /// <summary>
    /// 分身球初始位置
    /// </summary>
    public List<Vector3> CloneBallList = new List<Vector3>();
    /// <summary>
    /// Obs child indexes of shaking obstacles, kept in step with shakePosList, which holds the
    /// matching ballList index for each one. Both are filled in ConfigDate and read pairwise by
    /// WaitPlayAni.
    /// </summary>
    private List<int> shakeList = new List<int>();
    private List<int> shakePosList = new List<int>();

    #region JSON
    /// <summary>
    /// 道具商店JSON
    /// </summary>
    private GoodInfo goodInfo;
    /// <summary>
    /// Loaded from StringMessage on first read and cached; later reads return the same object, so
    /// changes made to it stay in memory until SAVE_JSON writes them.
    /// </summary>
    public GoodInfo SHOP
    {
        get
        {
            if (goodInfo == null)
            {
                goodInfo = (GoodInfo)StringMessage.instance.readStrig(ClassType.goodInfo);
            }
            return goodInfo;
        }
    }
    /// <summary>
    /// 系统数据Json
    /// </summary>
    private SystemInfoMySelf systemInfo;
    /// <summary>
    /// Same load-once-and-cache pattern as SHOP, for the useInfo data. It holds the per-chapter,
    /// per-grade records read through infoList[Map - 1].map[grade - 1], and the sixInfo list
    /// FastStartGame scans.
    /// </summary>
    public SystemInfoMySelf SYSTEM
    {
        get {
            if (systemInfo == null) {
                systemInfo = (SystemInfoMySelf)StringMessage.instance.readStrig(ClassType.useInfo);
            }
            return systemInfo;
        }
    }
    /// <summary>
    /// 本地json信息
    /// </summary>
    private LoadInfo loadInfo;
    /// <summary>
    /// Same pattern for loadInfo, which holds coins, bombs, challenge count, audio state, default
    /// HP and relive chance, and the furthest page and grade reached.
    /// </summary>
    public LoadInfo LOAD
    {
        get
        {
            if (loadInfo == null)
            {
                loadInfo = (LoadInfo)StringMessage.instance.readStrig(ClassType.loadInfo);
            }
            return loadInfo;
        }
    }

    /// <summary>
    /// 保存Json数据
    /// </summary>
    public void SAVE_JSON() {
        // Asks StringMessage to save each of the three data sets, in the order load, system, shop.
        // This class calls it after each progress change it makes.
        StringMessage.instance.saveString(ClassType.loadInfo);
        StringMessage.instance.saveString(ClassType.useInfo);
        StringMessage.instance.saveString(ClassType.goodInfo);
    }
    #endregion

    public bool isChallangeModeSkip = false;
    /// <summary>
    /// Set true on the first launch by AnalyticsEvent and cleared by the first UpdateNewGrade that
    /// passes its trigger check.
    /// </summary>
    public bool isFirstEnterGame = false;
    /// <summary>
    /// Set by AnalyticsEvent when the computed day gap since the first launch is exactly 2.
    /// </summary>
    public bool isTheSendDay = false;
    /// <summary>
    /// Coins for the current clear, computed in the Score case of UpdateHp_Bomb_Grade and added to
    /// score.
    /// </summary>
    private int BaseScore;
    private bool isNextLock{get;set;}

    /// <summary>
    /// Set by ConfigDate: true for the two container meshes wujian_new_lankuang and
    /// wujian_new_lankuang_you, false for the other named meshes.
    /// </summary>
    public bool IsBasKetBallLevel = false;
    /// <summary>
    /// True for wujian_new_lankuang and false for wujian_new_lankuang_you; the other container
    /// meshes leave it unchanged.
    /// </summary>
    public bool IsBasKetBallLeftORRight = false;

    /// <summary>
    /// True only for the wujian_new_yuanpan container mesh; the other named meshes clear it.
    /// </summary>
    public bool IsYuanPan = false;
    /// <summary>
    /// True only for the wujian_new_feichuan container mesh; the other named meshes clear it.
    /// </summary>
    public bool IsFeiChuan = false;

    /// <summary>
    /// Set on the first launch by AnalyticsEvent; nothing in this class clears it.
    /// </summary>
    public bool IsFirstGameForRewardModel = false;
    public GameObject ReBuyObj;
    public GameObject ADSUIObj;
    
    /// <summary>
    /// While true, the Hp case of UpdateHp_Bomb_Grade returns at once, so no HP is lost and nothing
    /// is saved. It is set on the first launch and cleared when UpdateNewGrade runs on Map 1, grade
    /// 2.
    /// </summary>
    [HideInInspector]
    public bool IsFirstEnterGameForFirstLevel = false;
    public bool IsFirstEnterGameForGA = false;

    /// <summary>
    /// Shown by the Hp case when a hit leaves one HP and a bomb is available; StartGame and
    /// hideBoomHandImg hide it again.
    /// </summary>
    public Transform boomAnimator;//判断是否播放
    public bool isShowHintBoomAnim = false;
    /// <summary>
    /// Runs before Start, so the cached transforms and TipManager's reference to this object exist
    /// before GameParameterInit and StartGame use them. Transform.Find returns null for a missing
    /// path, and the TailEffect lookup then throws, so Ball must have a first child holding a
    /// Traileffect child.
    /// </summary>
    void Awake()
    {
        isShowHintBoomAnim = false;
        TipManager.SetGameManager(this);
        // Asks Unity to render at 60 frames per second.
        Application.targetFrameRate = 60;
        ball = transform.Find("Ball");
        bottle = transform.Find("Scene/Bottle");
        scene = transform.Find("Scene");
        plane = transform.Find("Terrain/Plane");
        TailEffect = ball.GetChild(0).Find("Traileffect").gameObject;
        // A missing BestScore key reads as 0, so a fresh install starts from 0 here even though
        // the field's default is 10.
        BestScore = PlayerPrefs.GetInt("BestScore");
        isShowBombHint = PlayerPrefs.GetInt("isShowBombHint");
    }

    /// <summary>
    /// While HP is 0 or below, the ball is pinned every frame to the position from
    /// BallPosConWithoutEffect. It stays there until StartGame, FastStartGame or ContineGame raises
    /// HP again.
    /// </summary>
    void Update() {
        if (hp_count <= 0) {
            TipManager.BallManager.Ball.transform.localPosition = TipManager.BallManager.BallPosConWithoutEffect();
        }
    }
    /// <summary>
    /// 游戏启动，AD点和PageView点
    /// </summary>
    void AnalyticsEvent() {
        //判断是否第一次启动游戏
        //如果是第一次启动,发送(AD1)
        //如果不是第一次启动，判断是否隔天启动（没有就网PlayerPrefs里面存东西）游戏
        //如果隔天就发送(AD2)
        //如果连续2天不进游戏则发送（AD3），如果连续 5天，发送（AD5），连续14天发送(AD14)，签到30天发送(AD30)，连续60天发送(AD60)，连续90天发送(AD90),连续120天发送(AD120)
        //第一次启动的情况
        if (PlayerPrefs.GetInt("HashKey") == 0) {
            // A missing HashKey reads as 0, so this branch runs when the key was never stored. It
            // sets the first-launch flags, records today's day, month and year as the reference
            // date for the later gap checks, and clears guide and reward-video prefs.
            IsFirstGameForRewardModel = true;
            IsFirstEnterGameForFirstLevel = true; IsFirstEnterGameForGA = true;

            PlayerPrefs.SetInt("Day", System.DateTime.Now.Day);
            PlayerPrefs.SetInt("Mouth", System.DateTime.Now.Month);
            PlayerPrefs.SetInt("Year", System.DateTime.Now.Year);
            PlayerPrefs.SetInt("GuideOne", 0);
            PlayerPrefs.SetInt("GuideTwo", 0);
            PlayerPrefs.SetInt("DayVale", -1);
            PlayerPrefs.SetInt(" LookRewardVideo", 0);
            isFirstEnterGame = true;

            Analytics.Instance.Send("Process_1:Open");
            BeginnerTutorial._Bind.isRunGuide[0] = true;

        }
        else{
            // Later launches close the first guide through GuideDotween_1(false) and mark the
            // first three tutorial tasks as done.
            IsFirstEnterGameForGA = false;
            BeginnerTutorial._Bind.GuideDotween_1(false);
            BeginnerTutorial._Bind.isTanskDone[0] = true;
            BeginnerTutorial._Bind.isTanskDone[1] = true;
            BeginnerTutorial._Bind.isTanskDone[2] = true;

            int day = PlayerPrefs.GetInt("Day");
            int month = PlayerPrefs.GetInt("Mouth");
            int year = PlayerPrefs.GetInt("Year");
            int dayNow = System.DateTime.Now.Day;
            int monthNow = System.DateTime.Now.Month;
            int yearNow = System.DateTime.Now.Year;
            // Dates become a day count with every year taken as 365 days and every month as 30.
            // Example: a stored day 10 and a current day 11 in the same month and year give a gap
            // of 1, which sends event_login_2 below.
            int AllDayNow = yearNow * 365 + monthNow * 30 + dayNow;
            int AllDay = year * 365 + month * 30 + day;
            int DayDiffer = AllDayNow - AllDay;
            // Each listed gap sends event_login_ followed by the gap plus one, so a gap of 14
            // sends event_login_15. A gap of 2 sends nothing and only sets isTheSendDay, and gaps
            // not listed do nothing.
            if (DayDiffer == 1) {
                Analytics.Instance.sendTenjing("event_login_" + (DayDiffer + 1));
            }
            else if (DayDiffer == 2) {
                isTheSendDay = true;
            }
            else if (DayDiffer == 3) {
                Analytics.Instance.sendTenjing("event_login_" + (DayDiffer + 1));
            }
            else if (DayDiffer == 5) {
                Analytics.Instance.sendTenjing("event_login_" + (DayDiffer + 1));
            }
            else if (DayDiffer == 14) {
                Analytics.Instance.sendTenjing("event_login_" + (DayDiffer + 1));
            }
            else if (DayDiffer == 30) {
                Analytics.Instance.sendTenjing("event_login_" + (DayDiffer + 1));
            }
            else if (DayDiffer == 60) {
                Analytics.Instance.sendTenjing("event_login_" + (DayDiffer + 1));
            }
            else if (DayDiffer == 90) {
                Analytics.Instance.sendTenjing("event_login_" + (DayDiffer + 1));
            }
            else if (DayDiffer == 120) {
                Analytics.Instance.sendTenjing("event_login_" + (DayDiffer + 1));
            }
            // Reaches the first-launch flag only here, in the later-launch branch.
            isFirstEnterGame = false;
        }


        //判断第一次启动是否超过2次，如果不超过需要发送Firstday_Twice.
        int day0 = PlayerPrefs.GetInt("Day");
        int month0 = PlayerPrefs.GetInt("Mouth");
        int year0 = PlayerPrefs.GetInt("Year");
        int dayNow0 = System.DateTime.Now.Day;
        int monthNow0 = System.DateTime.Now.Month;
        int yearNow0 = System.DateTime.Now.Year;
        int AllDayNow0 = yearNow0 * 365 + monthNow0 * 30 + dayNow0;
        int AllDay0 = year0 * 365 + month0 * 30 + day0;
        // Same day count against the stored first-launch date. On the first launch the date was
        // just written above, so this gap is 0.
        int DayDiffer0 = AllDayNow0 - AllDay0;
        // LoginCount only counts launches on the first-launch day. The launch that brings it to 2
        // sends Firstday_Twice, and later launches that day just keep counting.
        if (DayDiffer0 == 0) {
            if (!PlayerPrefs.HasKey("LoginCount")) {
                PlayerPrefs.SetInt("LoginCount", 0);
            }
            int loginCount = PlayerPrefs.GetInt("LoginCount");
            loginCount++;
            if (loginCount == 2) {
                Analytics.Instance.sendTenjing("Firstday_Twice");
            }
            PlayerPrefs.SetInt("LoginCount", loginCount);
        }
    }

    /// <summary>
    /// 游戏参数初始化
    /// </summary>
    public void GameParameterInit()
    {
        // InitMapConfig runs first so that FindMapConfigById works for StartGame and
        // FastGameEnter; a second run would re-add the same dictionary keys and throw.
        InitMapConfig();
        isDisableShake = false;
        // Reading LOAD here also fills the loadInfo field, which MuteCon later writes to directly.
        Coin = LOAD.money;
        ChallangeCount = LOAD.ChallangeCount;
        bomb_count = LOAD.bomb_count;
        audioType = LOAD.audio;
        // When called from Start, FastStartGame overwrites Map and grade right after this.
        Map = LOAD.Page;
        grade = LOAD.grade;
        //经典模式参数初始化
        if (gMode != GameMode.BAT)
        {
            // In every mode but BAT, HP, bombs and relive chance start from LOAD's defaults. The
            // NowReallyInitHp pref keeps that HP for FastStartGame and StartGame to restore later.
            hp_count = LOAD.InitHp;
            bomb_count = LOAD.bomb_count;
            ReliveProbability = LOAD.InitReliveProbability;
            PlayerPrefs.SetInt("NowReallyInitHp",hp_count);
        }
        // Lets ChallangeModeCon set up its level panel once the saved values are in place.
        ChallangeModeCon._instance.SixInitLevelPanelLevelNum();
        //设置当前球皮肤
        InitBallSkin();
    }
    /// <summary>
    /// 初始化球皮肤和增益
    /// </summary>
    private void InitBallSkin ()
    {
        // Only Skin goods that are both isLock and isSelect recolour the ball, by passing their
        // Name to ColorBallController. Speed goods and other types are skipped, and if several
        // skins match, the last one applied stays.
        for (int i = 0; i < TipManager.GameManager.SHOP.goodList.Count; i++)
        {
            GoodType type = TipManager.GameManager.SHOP.goodList[i].Gtype;
            switch (type)
            {
                case GoodType.Speed:
                    break;
                case GoodType.Skin:
                    if(TipManager.GameManager.SHOP.goodList[i].isLock&&TipManager.GameManager.SHOP.goodList[i].isSelect)
                        ColorBallController.Instance.BallColor(TipManager.GameManager.SHOP.goodList[i].Name);
                    break;
            }
        }
    }
    /// <summary>
    /// 静音
    /// </summary>
    public void MuteCon(bool isMute)
    {
        // Writes the loadInfo field rather than the LOAD property, so it relies on LOAD having
        // been read before; GameParameterInit does that in Start. The change is persisted only
        // when SAVE_JSON next runs.
        if (isMute)
        {
            audioType = AudioType.Mute;
            loadInfo.audio = AudioType.Mute;
        }
        else
        {
            audioType = AudioType.Nomal;
            loadInfo.audio = AudioType.Nomal;
        }
    }
    /// <summary>
    /// Parameters and configs load first, then FastStartGame picks Map, grade and HP, then
    /// AnalyticsEvent sets the first-launch flags and tutorial state.
    /// </summary>
    void Start()
    {
        GameParameterInit();
        FastStartGame();
        AnalyticsEvent();

    }
    /// <summary>
    /// 再来一次挑战3
    /// </summary>
    public void FastGameEnter() {
        // Saves progress first, then picks the level again from the saved state and starts it with
        // isClik false.
        SAVE_JSON();
        FastStartGame();
        StartGame(false);
    }

    #region 关卡初始化函数
    /// <summary>
    /// Chooses the level to play and switches to SIX_LOCK mode. With no stored resume point, or a
    /// stored HP of 0 or less, it starts at the largest sixInfo ID whose isLock is true; otherwise
    /// it resumes the Map, grade and HP saved by UpdateThingsPos. In the first case at least one
    /// entry must be locked, or indexing at Count - 1 throws.
    /// </summary>
    public void FastStartGame()
    {
        // Logs a Chinese message saying the quick-start path was entered.
        Debug.Log("进来了快速游戏");
        //快速进入游戏,根据过关数量来得到结果
        gMode = GameMode.SIX_LOCK;
        //获取全部的未过关数组
        List<int> pageNow = new List<int>(); 
        // Collects the IDs of sixInfo entries whose isLock is true; the sort below puts the
        // largest last.
        for (int i = 0; i < SYSTEM.sixInfo.Count; i++) {
            if (SYSTEM.sixInfo[i].isLock) {
                pageNow.Add(SYSTEM.sixInfo[i].ID);
            }
        }
        //排序
        pageNow.Sort();//得到最新未过关页
        //如果没过关，或者没有保存生命值
        if (PlayerPrefs.GetInt("isNeedRemanberLevel") == 0 || PlayerPrefs.GetInt("SaveHP") <= 0)
        {
            //最后一个未过关关卡为接下来的关卡
            int NextLevelID = pageNow[pageNow.Count - 1];
            // Each ID covers half a chapter: even IDs the second half, starting at grade 7, and
            // odd IDs the first half, starting at grade 1. Example: ID 5 gives Map 3, grade 1, and
            // ID 6 gives Map 3, grade 7.
            if (NextLevelID % 2 == 0)
            {
                Map = NextLevelID / 2;
                grade = 7;
            }
            else
            {
                Map = (NextLevelID + 1) / 2;
                grade = 1;
            }
            ChallangeModeCon._instance.SixId = NextLevelID;
            // HP comes from the value GameParameterInit stored from LOAD's default.
            hp_count = PlayerPrefs.GetInt("NowReallyInitHp");
        }
        else//不是第一次进
        {
            // These keys are the ones UpdateThingsPos writes each time a level is set up.
            Map = PlayerPrefs.GetInt("Map");
            grade = PlayerPrefs.GetInt("Grade");
            hp_count = PlayerPrefs.GetInt("SaveHP");
            // Grades from 7 on belong to the even (second) half of the chapter, so the pair ID is
            // Map*2; otherwise it is the odd ID Map*2-1, the inverse of the mapping above.
            if (grade >= 7)
            {
                ChallangeModeCon._instance.SixId = Map * 2;
            }
            else
            {
                ChallangeModeCon._instance.SixId = Map * 2 - 1;
            }
        }
        // The level slider is set up from the chosen grade.
        TipManager.UIManager.InitGamePanelLevelSlider(grade); 
    }
    /// <summary>
    /// 墙体物体属性
    /// </summary>
    public Transform Obs
    {
        // Found once on first access and cached in obs; later reads skip the lookup.
        get
        {
            if (obs == null)
            {
                obs = transform.Find("Scene/Obs");
            }
            return obs;
        }
    }
    /// <summary>
    /// 用来带编辑的关卡书ID
    /// </summary>
    /// <param name="map"></param>
    /// <param name="grade"></param>
    public void Map_Grade_Config_Test(int map, int grade)
    {
        // Copies the live scene back into the loaded config for this map and grade, using the
        // layout ConfigDate reads: entry 0 is the ball, entry 1 the container, and entries from 2
        // on follow Obs child order. Grade is 1-based. Any exception, such as a missing entry or
        // component, ends the copy and shows the failure message, and writes made before it stay.
        try
        {
            GameConfig gc = FindMapConfigById(map);
            gc.grade[grade - 1].ballList[1].transfrom = bottle.transform.GetChild(0).localPosition;
            gc.grade[grade - 1].ballList[1].rotation = bottle.transform.GetChild(0).localEulerAngles;
            gc.grade[grade - 1].ballList[1].scale = bottle.transform.GetChild(0).localScale;
            gc.grade[grade - 1].ballList[1].material = bottle.transform.GetChild(0).GetComponent<MeshRenderer>().sharedMaterial;
            gc.grade[grade - 1].ballList[1].filter = bottle.transform.GetChild(0).GetComponent<MeshFilter>().sharedMesh;
            gc.grade[grade - 1].ballList[1].meshCollider = bottle.transform.GetChild(0).GetComponent<MeshCollider>().sharedMesh;

            // The ball's collider mesh is not copied, unlike those of the container and obstacles.
            gc.grade[grade - 1].ballList[0].transfrom = TipManager.BallManager.Ball.transform.localPosition;
            gc.grade[grade - 1].ballList[0].rotation = TipManager.BallManager.Ball.transform.localEulerAngles;
            gc.grade[grade - 1].ballList[0].scale = TipManager.BallManager.Ball.transform.localScale;
            gc.grade[grade - 1].ballList[0].material = TipManager.BallManager.Ball.GetComponent<MeshRenderer>().sharedMaterial;
            gc.grade[grade - 1].ballList[0].filter = TipManager.BallManager.Ball.GetComponent<MeshFilter>().sharedMesh;

            for (int i = 0; i < Obs.childCount; i++)
            {
                // Inactive Obs children are skipped, so their entries keep their old values; entry
                // i + 2 must exist for each active child i.
                if (Obs.GetChild(i).gameObject.activeInHierarchy)
                {
                    gc.grade[grade - 1].ballList[i+2].transfrom = Obs.GetChild(i).transform.localPosition;
                    gc.grade[grade - 1].ballList[i+2].rotation = Obs.GetChild(i).transform.localEulerAngles;
                    gc.grade[grade - 1].ballList[i+2].scale = Obs.GetChild(i).transform.localScale;
                    gc.grade[grade - 1].ballList[i+2].material = Obs.GetChild(i).GetComponent<MeshRenderer>().sharedMaterial; 
                    gc.grade[grade - 1].ballList[i+2].filter = Obs.GetChild(i).GetComponent<MeshFilter>().sharedMesh;
                    gc.grade[grade - 1].ballList[i+2].meshCollider = Obs.GetChild(i).GetComponent<MeshCollider>().sharedMesh;
                    gc.grade[grade -1].ballList[i+2].meshColliderWidth = Obs.GetChild(i).GetComponent<MeshCollider>().skinWidth;
                }
            }
            // Shows a Chinese success reminder; the failure path below shows a short Chinese
            // failure message.
            TipManager.UIManager.ReminderActive("保存成功！");
        }
        catch (Exception)
        {
            TipManager.UIManager.ReminderActive("失败！");
        }
    }

    #endregion
    /// <summary>
    /// 初始化地图配置文件数据
    /// </summary>
    private void InitMapConfig()
    {
        // Loads every GameConfig under Resources/config. The code below reads the first twelve by
        // fixed index and the loop then reads list[i] for every asset, so exactly twelve assets
        // must be present.
        GameConfig[] configs = Resources.LoadAll<GameConfig>("config");
        // Splitting a name such as Map3 on "Map", with empty entries removed, leaves "3", which
        // int.Parse turns into the key 3. A name without digits after Map makes int.Parse throw.
        string[] mapID0 = configs[0].name.Split(new string[] { "Map" }, System.StringSplitOptions.RemoveEmptyEntries);
        string[] mapID1 = configs[1].name.Split(new string[] { "Map" }, System.StringSplitOptions.RemoveEmptyEntries);
        string[] mapID2 = configs[2].name.Split(new string[] { "Map" }, System.StringSplitOptions.RemoveEmptyEntries);
        string[] mapID3 = configs[3].name.Split(new string[] { "Map" }, System.StringSplitOptions.RemoveEmptyEntries);
        string[] mapID4 = configs[4].name.Split(new string[] { "Map" }, System.StringSplitOptions.RemoveEmptyEntries);
        string[] mapID5 = configs[5].name.Split(new string[] { "Map" }, System.StringSplitOptions.RemoveEmptyEntries);
        string[] mapID6 = configs[6].name.Split(new string[] { "Map" }, System.StringSplitOptions.RemoveEmptyEntries);
        string[] mapID7 = configs[7].name.Split(new string[] { "Map" }, System.StringSplitOptions.RemoveEmptyEntries);
        string[] mapID8 = configs[8].name.Split(new string[] { "Map" }, System.StringSplitOptions.RemoveEmptyEntries);
        string[] mapID9 = configs[9].name.Split(new string[] { "Map" }, System.StringSplitOptions.RemoveEmptyEntries);
        string[] mapID10 = configs[10].name.Split(new string[] { "Map" }, System.StringSplitOptions.RemoveEmptyEntries);
        string[] mapID11 = configs[11].name.Split(new string[] { "Map" }, System.StringSplitOptions.RemoveEmptyEntries);
        // list keeps the IDs in asset order, which is the order the loop below pairs them with the
        // assets.
        list.Add(int.Parse(mapID0[0]));
        list.Add(int.Parse(mapID1[0]));
        list.Add(int.Parse(mapID2[0]));
        list.Add(int.Parse(mapID3[0]));
        list.Add(int.Parse(mapID4[0]));
        list.Add(int.Parse(mapID5[0]));
        list.Add(int.Parse(mapID6[0]));
        list.Add(int.Parse(mapID7[0]));
        list.Add(int.Parse(mapID8[0]));
        list.Add(int.Parse(mapID9[0]));
        list.Add(int.Parse(mapID10[0]));
        list.Add(int.Parse(mapID11[0]));
        for (int i = 0; i < configs.Length; i++)
        {
            // Each config is registered under its parsed ID and then asked to run InitInfo.
            MapConfigDict.Add(list[i], configs[i]);
            configs[i].InitInfo();
        }
    }
    /// <summary>
    /// 通过ID获取地图配置文件
    /// </summary>
    /// <param name="id"></param>
    public GameConfig FindMapConfigById(int id)
    {
        // Returns null when no config has this ID. Callers chain FindGradeById on the result, so
        // Map must be one of the IDs loaded by InitMapConfig.
        GameConfig m = null;
        MapConfigDict.TryGetValue(id, out m);
        return m;
    }

    /// <summary>
    ///关卡ID
    /// </summary>
    /// <param name="ID"></param>
    public void ChallangeMode_SIX(int ID) {
        // Same ID-to-chapter mapping as FastStartGame, without touching HP or SixId. Example: ID 4
        // gives Map 2, grade 7.
        if (ID % 2 == 0) {
            Map = ID / 2;
            grade = 7;
        }else
        {
            Map = (ID + 1) / 2;
            grade = 1;
        }
    }
    /// <summary>
    /// 开始游戏
    /// </summary>
    /// <param name="isClik">是否为主界面->chass</param>
    public void StartGame(bool isClik)
    {
        // Resets play state and starts the level in Map and grade. The resets include flags on the
        // ball and container managers, score, combo and every Obs child, so only the obstacles the
        // level lists reappear.
        boomAnimator.gameObject.SetActive(false);
        #region 游戏参数
        CurGameState = GameState.Game;//再次为游戏状态
        scene.gameObject.SetActive(true);
        TipManager.BallManager.IsAddForce = false;
        TipManager.BallManager.IsControllerBallMove = false;
        TipManager.UIManager.DeadHintImageDestory();

        TipManager.BallManager.IsChangeOut = false;
        if (!TipManager.BallManager.Ball.activeSelf)
        {
            TipManager.BallManager.Ball.SetActive(true);
        }
        TipManager.UIManager.isUseBombController = false;
        TipManager.BottleManager.IsHollowBall = true;
        TipManager.BottleManager.IsAreadlyBingo = false;
        // The same resting Y that the transition tweens in UpdateNewGrade return the scene to.
        scene.transform.localPosition = new Vector3(0, -1.21f, 0);
        TipManager.BallManager.Ball.GetComponent<DOTweenAnimation>().DOPause();
        score = 0;
        comb_count = 0;
        TipManager.UIManager.UpdateUiInfo(UIState.All, 0);
        TipManager.UIManager.MadeRewardGrade(RewardType.Hide);
        // ConfigDate hands out Obs children from obsIndex, so it must be 0 before the call below.
        obsIndex = 0;
        for (int i = 0; i < Obs.childCount; i++)
        {
            Obs.transform.GetChild(i).gameObject.SetActive(false);
        }

        // Progress in LOAD only moves forward: a later chapter replaces both values, while the
        // same chapter replaces grade only if it is higher. Example: LOAD at 2/5 and playing 2/7
        // stores 2/7; playing 1/12 changes nothing.
        if (Map > LOAD.Page)
        {
            LOAD.Page = Map;
            LOAD.grade = grade;
        }
        else if (Map == LOAD.Page && grade > LOAD.grade)
        {
            LOAD.grade = grade;
        }
        SAVE_JSON();
        #endregion
        // Without a saved resume point, grade snaps to the start of its half, 1 or 7, so the half
        // is replayed from its start. Example: grade 9 becomes 7, grade 4 becomes 1.
        if (PlayerPrefs.GetInt("isNeedRemanberLevel") == 0)
        {
            if (grade >= 7)
            {
                grade = 7;
            }
            else
            {
                grade = 1;
            }
            // SixId 1 takes LOAD's default HP along with bombs and relive chance. Otherwise HP
            // comes from NowReallyInitHp when IsThroughLevel is false, else from
            // NowReallyInitHpContinue, and the chosen value is kept in
            // NowReallyInitHpFirstSmallLevel.
            if (ChallangeModeCon._instance.SixId == 1)
            {
                hp_count = LOAD.InitHp;
                bomb_count = LOAD.bomb_count;
                ReliveProbability = LOAD.InitReliveProbability;
            }
            else if (!TipManager.UIManager.IsThroughLevel)
            {
                hp_count = PlayerPrefs.GetInt("NowReallyInitHp");
            }
            else
            {
                hp_count = PlayerPrefs.GetInt("NowReallyInitHpContinue");
            }
            PlayerPrefs.SetInt("NowReallyInitHpFirstSmallLevel", hp_count);
        }
        // config stays set to the active chapter's asset after this call.
        config = FindMapConfigById(Map);
        Grade g = config.FindGradeById(grade);
        // Places the ball, container and obstacles from the grade's ballList.
        ConfigDate(g, true);
        TipManager.UIManager.UpdateUiInfo(UIState.ID, 0);
        // After ConfigDate has placed the ball, it is moved again to the position BallPosCon
        // returns.
        ball.transform.GetChild(0).localPosition = TipManager.BallManager.BallPosCon();
        TipManager.UIManager.UpdateUiInfo(UIState.Hp, 0);
        TipManager.BottleManager.IsUpdateLevel = true;
        //游戏结束效果关闭
        TipManager.EffectManager.EndGameCloseEffect();
    }
    /// <summary>
    /// 从结算界面返回主面板
    /// </summary>
    public void ReturnMainPanel() {
        // Only hides the scene; game state and progress are left as they are.
        scene.gameObject.SetActive(false);
    }
    /// <summary>
    /// 结束游戏
    /// </summary>
    public void EndGame()
    {
        // Marks the round over and hides the scene.
        CurGameState = GameState.End;
        scene.gameObject.SetActive(false);
        // The score is compared with the stored PlayerPrefs value, not the field, and both are
        // updated when it is beaten.
        if (score > PlayerPrefs.GetInt("BestScore"))
        {
            PlayerPrefs.SetInt("BestScore", score);
            BestScore = score;
        }
        // Clears the count of levels passed in the second challenge mode.
        challangePassCount = 0;
    }
    /// <summary>
    /// 继续游戏，复活
    /// </summary>
    public void ContineGame()
    {
        // Revives with exactly one HP and puts the ball back at the position BallPosCon returns.
        CurGameState = GameState.Game;
        ball.transform.GetChild(0).transform.localPosition = TipManager.BallManager.BallPosCon();
        hp_count = 1;
        TipManager.UIManager.UpdateUiInfo(UIState.Hp, 0);
    }
    /// <summary>
    /// 当前关卡的星数
    /// </summary>
    /// <returns></returns>
    public int GetCurGradeStarCount() {
        // Map and grade are 1-based, hence the -1 on both indexes.
        return SYSTEM.infoList[Map - 1].map[grade - 1].startCount;
    }

    /// <summary>
    /// 手图片
    /// </summary>
    public void hideBoomHandImg() {
        // Hides the bomb hint that the Hp case can show.
        boomAnimator.gameObject.SetActive(false);
    }
    /// <summary>
    /// 更新炸弹数
    /// </summary>
    /// <param name="uiState"></param>
    /// <param name="isContinue"></param>
    public void UpdateHp_Bomb_Grade(UIState uiState, bool isContinue)
    {
        // Applies the change chosen by uiState and then saves all JSON data. The Hp case returns
        // before saving while the first-level tutorial flag is set, and the All, Map and
        // ChallangeCount cases change nothing before the save.
        switch (uiState)
        {
            case UIState.Bomb:
                bomb_count -= 1;
                // Both the in-game count and the saved LOAD count drop by one.
                LOAD.bomb_count--;
                TipManager.UIManager.UpdateUiInfo(UIState.Bomb, 0);
                break;
            case UIState.Grade:
                // Grade runs from 1 to 12 within a chapter. Past 12, the next chapter comes from
                // mapList, and once index passes 11 neither Map nor grade changes. Example: grade
                // 12 with index 0 moves to mapList[1], grade 1.
                if (grade < 12) {
                    grade++;
                }else
                {
                    index++;
                    if (index <= 11)
                    {
                        Map = mapList[index];
                        grade = 1;
                    }
                }
                // Clears BallTriiger's count, which the Score case subtracts from 20.
                BallTriiger._instance.count = 0;
                // A clear adds to the combo count only when UIManager's pe is not None.
                if (TipManager.UIManager.pe != RewardType.None)
                {
                    comb_count++;
                    TipManager.UIManager.UpdateUiInfo(UIState.Comb_Count, 0);//每次过关
                }
                else
                {
                    TipManager.UIManager.pe = RewardType.None;
                }
                TipManager.UIManager.UpdateUiInfo(UIState.Grade, 0);
                break;
            case UIState.Hp:
                // During the first-level tutorial, a hit costs nothing and skips the save at the
                // end.
                if (IsFirstEnterGameForFirstLevel)
                {
                    return;
                }
                hp_count -= 1;
                // The bomb hint appears when this hit leaves one HP, at least one bomb is held,
                // the PlayerPrefs flag isShowBombHint1 is 0 and isShowHintBoomAnim is false.
                if (hp_count == 1&&TipManager.GameManager.bomb_count >= 1&&PlayerPrefs.GetInt("isShowBombHint1") == 0&&!isShowHintBoomAnim)
                {
                    boomAnimator.gameObject.SetActive(true);
                }
                // At zero or less HP the round ends, and the pause button is disabled before the
                // relive or end screens.
                if (hp_count <= 0)
                {
                    CurGameState = GameState.End;
                    // Only Challange and SIX_LOCK handle death here; other modes just fall through
                    // to the HP display update.
                    if (gMode == GameMode.Challange || gMode == GameMode.SIX_LOCK)
                    {
                        TipManager.UIManager.PauseBtn.interactable = false;
                        SAVE_JSON();
                        // When probability relive is not pending: if IsHaveLookVedioRelive is set,
                        // the continue panel opens and the flag is consumed; otherwise the round
                        // ends through OnClikEndBtn, with an interstitial ad requested only when
                        // neither NOADS nor VIPNOADS is set in PlayerPrefs.
                        if (!TipManager.UIManager.IsProbabilityOrVedioRelive)//概率复活+看广告
                        {
                            TipManager.UIManager.IsStartDeadImage = true;
                            if (TipManager.UIManager.IsHaveLookVedioRelive)
                            {
                                TipManager.UIManager.ContineGamePanel.SetActive(true);
                                TipManager.UIManager.ContinueBack.GetComponent<DOTweenAnimation>().DORestart();
                                TipManager.UIManager.isRelive = true;//设置true,表示此时是在复活界面
                                TipManager.UIManager.IsHaveLookVedioRelive = false;//设置false
                            }
                            else
                            {
                                //display all out
                                TipManager.UIManager.IsStartDeadImage = false;
                                TipManager.ShaderManager.CloseShaderBlack();
                                //order-联盟插插屏广告
                                if (PlayerPrefs.GetInt("NOADS") == 0 && PlayerPrefs.GetInt("VIPNOADS") == 0)
                                {
                                    TipManager.UIManager.LookVedioInsertAds();
                                }
                                else
                                {
                                    // In the no-ads branch, time scale is set back to normal and a
                                    // No_Ads analytics event is sent before the end screen.
                                    Time.timeScale = 1f;
                                    Analytics.Instance.Send("Ads_02:No_Ads");
                                }

                                TipManager.UIManager.OnClikEndBtn();
                            }
                        }
                        else
                        {
                            // The probability relive runs and its flag is cleared at once, so the
                            // next death goes down the other branch.
                            TipManager.UIManager.GameOverReliveProbability();
                            TipManager.UIManager.IsProbabilityOrVedioRelive = false;
                        }
                    }
                }
                // The HP display is refreshed even when the round did not end.
                TipManager.UIManager.UpdateUiInfo(UIState.Hp, 0);//当前生命是否为0
                if (isContinue) {
                    TipManager.UIManager.DoLocalMove();
                }
                // Any HP loss resets both the combo count and the coin multiplier.
                comb_count = 0;
                TipManager.UIManager.CombAddMoneyCount = 0;
                break;
            case UIState.Score:
                #region 计分
                // With a multiplier, BaseScore is 20 minus the trigger count, times the multiplier
                // capped at 10; without one it is 20 minus the count alone. Example: count 5 and
                // multiplier 3 give 15 * 3 = 45.
                if (TipManager.UIManager.CombAddMoneyCount >= 1)
                {
                    if (TipManager.UIManager.CombAddMoneyCount >= 10) {
                        TipManager.UIManager.CombAddMoneyCount = 10;}
                    BaseScore = (20 - BallTriiger._instance.count) * TipManager.UIManager.CombAddMoneyCount;
                }
                else
                {
                    BaseScore = (20 - BallTriiger._instance.count);
                }
                // Floor of 2. Example: count 19 with no multiplier gives 1, which is raised to 2.
                if (BaseScore < 2) { BaseScore = 2; }
                if (ChallangeModeCon._instance.IsAlreadyPass)
                    BaseScore = int.Parse(Math.Round((BaseScore * 0.6f)).ToString());
                // The coin animation runs with the grade and the final BaseScore before score is
                // raised.
                TipManager.UIManager.levelCoinAnim(grade, BaseScore);
                score += BaseScore;
                // num adds 100 for each remaining HP. Example: BaseScore 27 with 3 HP gives 327.
                int num = BaseScore + hp_count * 100;
                if (num == 0) { num = 2; }
                // Challange and SIX_LOCK add BaseScore to the displayed score; other modes store
                // num in UIManager.Num and NomalScore instead.
                if (gMode == GameMode.Challange || gMode == GameMode.SIX_LOCK)
                {
                    TipManager.UIManager.UpdateUiInfo(UIState.Score, BaseScore); 
                }
                else {
                    TipManager.UIManager.Num = num;
                    NomalScore = num;
                }
                // Test mode sorts num into three tiers, below 250, 250 to 349, and 350 up, and
                // compares them with the stars stored for this grade in the chapter named by
                // LOAD.NowPage. If the stored stars already reach the tier, the reward is 0;
                // otherwise it depends on the stars held. Example: num 327 with 1 star stored pays
                // 25.
                if (gMode == GameMode.Test) {
                    if (num >= 0 && num < 250)
                    {
                        // First tier: one stored star is enough for no reward.
                        if (SYSTEM.infoList[LOAD.NowPage - 1].map[grade - 1].startCount >= 1)
                        {
                            TipManager.UIManager.keyValue = 0;
                            TipManager.UIManager.UpdateUiInfo(UIState.Money, 0, "victory");
                            TipManager.UIManager.VideoHide_IE(false);
                            TipManager.UIManager.isZero = false;
                        }
                        else
                        {
                            // Here the stored count is below 1, so only the case for 0 stars pays,
                            // with 20 coins.
                            TipManager.UIManager.VideoHide_IE(true);
                            TipManager.UIManager.isZero = true;
                            int count = SYSTEM.infoList[LOAD.NowPage - 1].map[grade - 1].startCount;
                            switch (count)
                            {
                                case 0:
                                    TipManager.UIManager.keyValue = 20;
                                    TipManager.UIManager.UpdateUiInfo(UIState.Money, 20, "victory");
                                    break;
                            }
                        }
                    }
                    else if (num >= 250 && num < 350)
                    {
                        // Second tier: two stored stars mean no reward; 0 stars pay 45 and 1 star
                        // pays 25.
                        if (SYSTEM.infoList[LOAD.NowPage - 1].map[grade - 1].startCount >= 2)
                        {
                            TipManager.UIManager.keyValue = 0;
                            TipManager.UIManager.VideoHide_IE(false);
                            TipManager.UIManager.isZero = false;
                            TipManager.UIManager.UpdateUiInfo(UIState.Money, 0, "victory");
                        }
                        else
                        {
                            TipManager.UIManager.VideoHide_IE(true);
                            TipManager.UIManager.isZero = true;
                            int count = SYSTEM.infoList[LOAD.NowPage - 1].map[grade - 1].startCount;
                            switch (count)
                            {
                                case 0:
                                    TipManager.UIManager.keyValue = 45;
                                    TipManager.UIManager.UpdateUiInfo(UIState.Money, 45, "victory");
                                    break;
                                case 1:
                                    TipManager.UIManager.keyValue = 25;
                                    TipManager.UIManager.UpdateUiInfo(UIState.Money, 25, "victory");
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Third tier: three stored stars mean no reward; 0, 1 and 2 stars pay 75,
                        // 55 and 30.
                        if (SYSTEM.infoList[LOAD.NowPage - 1].map[grade - 1].startCount >= 3)
                        {
                            TipManager.UIManager.keyValue = 0;
                            TipManager.UIManager.VideoHide_IE(false);
                            TipManager.UIManager.isZero = false;
                            TipManager.UIManager.UpdateUiInfo(UIState.Money, 0, "victory");
                        }
                        else
                        {
                            TipManager.UIManager.VideoHide_IE(true);
                            TipManager.UIManager.isZero = true;
                            int count = SYSTEM.infoList[LOAD.NowPage - 1].map[grade - 1].startCount;
                            switch (count)
                            {
                                case 0:
                                    TipManager.UIManager.keyValue = 75;
                                    TipManager.UIManager.UpdateUiInfo(UIState.Money, 75, "victory");
                                    break;
                                case 1:
                                    TipManager.UIManager.keyValue = 55;
                                    TipManager.UIManager.UpdateUiInfo(UIState.Money, 55, "victory");
                                    break;
                                case 2:
                                    TipManager.UIManager.keyValue = 30;
                                    TipManager.UIManager.UpdateUiInfo(UIState.Money, 30, "victory");
                                    break;
                            }
                        }
                    }
                } 
                #endregion
                break;
            //游戏结束
            case UIState.All:
                break;
            case UIState.Map:
                break;
            case UIState.ChallangeCount:
                break;
        }
        // Saves after every case except the early tutorial return in Hp.
        SAVE_JSON();
    }

    /// <summary>
    /// Spends one bomb only when UIManager.isUseBomb is set and LOAD holds at least one, and
    /// returns whether a bomb was spent.
    /// </summary>
    public bool UseProp()
    {
        if (TipManager.UIManager.isUseBomb)
        {
            if (LOAD.bomb_count <= 0) { return false; }
            UpdateHp_Bomb_Grade(UIState.Bomb, false);
            return true;
        }
        else { return false; }
    }

    public void UpdateThingsPos_IE()
    {
        StartCoroutine(UpdateThingsPos());
    }
    /// <summary>
    /// Resets ball state, saves a resume point, then rebuilds the current grade and makes its rigid
    /// obstacles kinematic.
    /// </summary>
    IEnumerator UpdateThingsPos()
    {
        TipManager.BallManager.IsChangeOut = false;
        TipManager.BallManager.IsAddForce = false;
        TipManager.BallManager.IsControllerBallMove = false;
        TipManager.UIManager.DeadHintImageDestory();

        // These keys are what FastStartGame reads on the next launch. They are written before the
        // early exit below, so a resume point is stored for every level that reaches here.
        PlayerPrefs.SetInt("isNeedRemanberLevel",1);
        PlayerPrefs.SetInt("Map",this.Map);
        PlayerPrefs.SetInt("Grade",this.grade);
        PlayerPrefs.SetInt("SaveHP",this.hp_count);

        TipManager.BottleManager.IsHollowBall = true;
        TipManager.BottleManager.IsAreadlyBingo = false;
        TipManager.BallManager.rigidbody.isKinematic = false;
        obsIndex = 0;
        config = FindMapConfigById(Map);
        Grade g = config.FindGradeById(grade);
        // Levels with any moving or portal entry stop here, after the reset and the resume point,
        // without being rebuilt.
        for (int i = 0; i < g.ballList.Count; i++)
        {
            if (g.ballList[i].isMotion || g.ballList[i].isPortal)
            {
                yield break;
            }
        }
        GameObject[] goArrtry;
        // The returned array holds the obstacles ConfigDate left with a Rigidbody.
        goArrtry = ConfigDate(g, true);
        for (int i = 0; i < goArrtry.Length; i++)
        {
            if (goArrtry[i].GetComponent<Rigidbody>() != null)
            {
                goArrtry[i].GetComponent<Rigidbody>().isKinematic = true;
            }
        }
        // Then every Obs child that has a Rigidbody, hidden ones included, is made kinematic as
        // well.
        for (int i = 0; i < Obs.childCount; i++)
        {
            if (Obs.GetChild(i).GetComponent<Rigidbody>() != null)
            {
                Obs.GetChild(i).GetComponent<Rigidbody>().isKinematic = true;
            }
        }
        yield return new WaitForSeconds(0f);
    }
    /// <summary>
    /// 重新开始游戏
    /// </summary>

    public void RestartMoveBallLevel()
    {
        // Rebuilds the current grade in place, without the transition tweens, and leaves the ball
        // free to move.
        TipManager.BallManager.IsChangeOut = false;
        TipManager.BallManager.isMayTouch = false;
        // ObsInit goes through the Obs property, which fills the obs field before the loop below
        // reads it directly.
        ObsInit();
        TipManager.BallManager.isOpen = false;
        ball.transform.GetChild(0).GetComponent<Rigidbody>().isKinematic = false;
        TipManager.BallManager.isMove = false;
        TailEffect.SetActive(false);
        for (int i = 0; i < obs.childCount; i++)
        {
            obs.transform.GetChild(i).gameObject.SetActive(false);
        }
        obsIndex = 0;
        config = FindMapConfigById(Map);
        Grade g = config.FindGradeById(grade);
        ConfigDate(g, false);
        TipManager.BottleManager.FaceDotween(FaceState.NOMAL);
        // ID numbers levels across chapters at 12 per chapter. Example: Map 3, grade 7 gives (3 -
        // 1) * 12 + 7 = 31.
        ID = (Map - 1) * 12 + grade;
        TipManager.UIManager.UpdateUiInfo(UIState.ID, 0);
        TipManager.BallManager.isMayTouch = true;
        // The body is set kinematic and then dynamic again with the touch flags between, so it
        // ends dynamic with its trail on.
        ball.transform.GetChild(0).GetComponent<Rigidbody>().isKinematic = true;
        TipManager.BallManager.isOpen = true;
        TipManager.BallManager.isMayTouch = true;
        ball.transform.GetChild(0).GetComponent<Rigidbody>().isKinematic = false;
        TailEffect.SetActive(true);
        TipManager.BallManager.isMove = true;
        TipManager.BottleManager.TriggerCon(true);
        TipManager.BallManager.LineShower.transform.localPosition = new Vector3(TipManager.BallManager.BallPosCon().x, 1.48f, 0);
        TipManager.TouchManager.isDragEnd = false;
        TipManager.BottleManager.IsUpdateLevel = true;
    }
    /// <summary>
    /// 进入下一关
    /// </summary>
    public void UpdateNewGrade()
    {
        // Moves to the next level behind a chain of tweens; the resets at the top run even when
        // the trigger check below fails.
        TipManager.BallManager.IsChangeOut = false;
        //游戏结束效果关闭
        TipManager.EffectManager.EndGameCloseEffect();
        TipManager.BallManager.IsAddForce = false;
        TipManager.BallManager.IsControllerBallMove = false;
        TipManager.UIManager.DeadHintImageDestory();
        //继续游戏允许点击暂停按钮
        TipManager.UIManager.isCanClickPauseButton = true;

        // Nothing past this point runs unless BottleManager reports that the ball triggered the
        // container.
        if (!TipManager.BottleManager.IsTriggerBall) { return; }
        #region 目前只是针对新手引导的手指是否闪烁

        // Reaching grade 2 of chapter 1 ends the first-level tutorial, so HP losses count again.
        if (Map == 1 && grade == 2) {
            IsFirstEnterGameForFirstLevel = false;
        }
        if (TipManager.GameManager.isFirstEnterGame)
        {
            TipManager.GameManager.isFirstEnterGame = false;
        }
        #endregion
        TipManager.BallManager.isMayTouch = false;
        // Each clear raises the multiplier the Score case uses, capped at 10 there; an HP loss
        // sets it back to 0.
        TipManager.UIManager.CombAddMoneyCount += 1;//combintimerate
        ObsInit();
        TipManager.BallManager.isOpen = false;
        // Transition chain: the plane slides out over 0.5 s; then the ball is hidden and the scene
        // drops to Y -15 over 0.8 s; then the next level is built off screen and the plane returns
        // over 0.3 s; then the scene rises back to -1.21 over 1 s before the ball may move. Each
        // step starts in the previous tween's OnComplete.
        plane.DOLocalMoveX(-21.83f, 0.5f).SetEase(Ease.InOutBack).OnComplete(() => {
            ball.transform.GetChild(0).gameObject.SetActive(false);
            ball.transform.GetChild(0).GetComponent<Rigidbody>().isKinematic = false;
            TipManager.BallManager.isMove = false;
            TailEffect.SetActive(false);
            // The ball is hidden and its body made dynamic before the scene drops.
            scene.DOLocalMoveY(-15, 0.8f).SetEase(Ease.InOutBack).OnComplete(() => {
                for (int i = 0; i < obs.childCount; i++)
                {
                    obs.transform.GetChild(i).gameObject.SetActive(false);
                }
                #region 可能会废弃
                // Grade advances here only in modes other than Challange, Test and BAT, such as
                // the SIX_LOCK mode FastStartGame sets.
                if (gMode != GameMode.Challange && gMode != GameMode.Test && gMode != GameMode.BAT)
                {
                    UpdateHp_Bomb_Grade(UIState.Grade, false);
                }
                #endregion


                obsIndex = 0;
                // Same forward-only progress rule as in StartGame, applied after the grade may
                // have advanced.
                if (Map > LOAD.Page)
                {
                    LOAD.Page = Map;
                    LOAD.grade = grade;
                }
                else if (Map == LOAD.Page && grade > LOAD.grade)
                {
                    LOAD.grade = grade;
                }
                SAVE_JSON();
                // The next level is built while the scene is off screen.
                config = FindMapConfigById(Map);
                Grade g = config.FindGradeById(grade);
                ConfigDate(g, false);
                TipManager.BottleManager.FaceDotween(FaceState.NOMAL);
                plane.transform.DOLocalMoveX(0, 0.3f).SetEase(Ease.InOutBack).OnComplete(() => {
                    // Same cross-chapter numbering as RestartMoveBallLevel.
                    ID = (Map - 1) * 12 + grade;
                    TipManager.UIManager.UpdateUiInfo(UIState.ID, 0);
                    TipManager.UIManager.IsNeedUpdateLevelSlider = true;
                    TipManager.BallManager.isMayTouch = true;
                    //隐藏球的位置和添加刚体属性
                    ball.transform.GetChild(0).GetComponent<Rigidbody>().isKinematic = true;
                    // Wait starts while the scene is still rising and brings the ball back one
                    // second later.
                    StartCoroutine(Wait());
                    // When the scene is back at rest, the ball gets its body, trail and movement
                    // back, and the container state is chosen from its mesh name.
                    scene.DOLocalMoveY(-1.21f, 1f).SetEase(Ease.InOutBack).OnComplete(() => {
                        TipManager.BallManager.isOpen = true;
                        TipManager.BallManager.isMayTouch = true;
                        //显示球
                        ball.transform.GetChild(0).GetComponent<Rigidbody>().isKinematic = false;
                        TailEffect.SetActive(true);
                        TipManager.BallManager.isMove = true;
                        TipManager.BottleManager.TriggerCon(true);
                        TipManager.BallManager.LineShower.transform.localPosition = new Vector3(TipManager.BallManager.BallPosCon().x, 1.48f, 0);
                        TipManager.TouchManager.isDragEnd = false;
                        //脚印展示
                        if (TipManager.BottleManager.Bottle.GetComponent<MeshFilter>().sharedMesh.name.Equals("wujian_new_lankuang") || TipManager.BottleManager.Bottle.GetComponent<MeshFilter>().sharedMesh.name.Equals("wujian_new_lankuang_you"))
                        {
                            TipManager.BottleManager.GetSetState(BottleState.BASKETBALL);
                        }
                        else
                        {
                            TipManager.BottleManager.GetSetState(BottleState.NOMAL);
                        }                        //禁用暂停按钮
                        TipManager.UIManager.isCanClickPauseButton = false;
                        TipManager.BottleManager.IsUpdateLevel = true;
                    });
                });
            });
        });
        //标记该关卡已经通过
        SYSTEM.infoList[Map - 1].map[grade - 1].isLock = true;
        // The assignment above runs as soon as the first tween is scheduled, before any
        // OnComplete, so Map and grade still name the level just cleared when it is marked.
        SAVE_JSON();
    }

    /// <summary>
    /// Runs UpdateThingsPos first, so the resume point is stored and obstacles become kinematic.
    /// One second later it allows bombs again and reactivates the ball at zero scale, then restarts
    /// its DOTween animation with id 1.
    /// </summary>
    IEnumerator Wait() {
        UpdateThingsPos_IE();
        yield return new WaitForSeconds(1);
        TipManager.UIManager.isUseBomb = true;
        TipManager.UIManager.isUseBombController = false;
        print(ball.transform.GetChild(0).gameObject.name);
        ball.transform.GetChild(0).transform.localScale = Vector3.zero;
        ball.transform.GetChild(0).gameObject.SetActive(true);
        ball.transform.GetChild(0).gameObject.GetComponent<DOTweenAnimation>().DORestartById("1");
    }
    /// <summary>
    /// 对关卡经行配置
    /// </summary>
    /// <param name="gradeConfig">关卡文件对象</param>
    /// <param name="isLoadingAngin">是否重新加载关卡</param>
    private GameObject[] ConfigDate(Grade gradeConfig, bool isLoadingAngin)
    {
        // Clears portal and net children, clone-ball records and shake lists before the grade is
        // read, so nothing from the previous level carries over.
        ObsInit();
        CloneBallList.Clear();
        TipManager.BallManager.CloneBall.Clear();
        List<GameObject> gList = new List<GameObject>();
        // Removing from the end keeps shakeList and shakePosList the same length at every step.
        for (int i = shakeList.Count - 1; i >= 0; i--)
        {
            shakeList.RemoveAt(i);
            shakePosList.RemoveAt(i);
        }
        // Obstacle entries fill Obs children in order through obsIndex, so a level needs no more
        // Obs entries than Obs has children, and obsIndex must be 0 before the call.
        for (int i = 0; i < gradeConfig.ballList.Count; i++)
        {
            // Each entry is handled by its type. wayState ends with the last value assigned in
            // entry order, and within an obstacle the motion and rotate checks come after the
            // rigidbody and clone checks.
            switch (gradeConfig.ballList[i].type)
            {
                case BallType.Ball:
                    #region 小球数据配置
                    // The ball's z is forced to 0, whatever the config holds.
                    ball.transform.GetChild(0).localPosition = new Vector3(gradeConfig.ballList[i].transfrom.x, gradeConfig.ballList[i].transfrom.y, 0);
                    // BallTriiger's MotionRigidbody and the ball effect are reset before the ball
                    // takes the rotation, scale and physic material from the config.
                    BallTriiger._instance.MotionRigidbody();
                    TipManager.BallManager.ControllerEffect(true);
                    ball.transform.GetChild(0).transform.rotation = Quaternion.Euler(gradeConfig.ballList[i].rotation);
                    ball.transform.GetChild(0).transform.localScale = gradeConfig.ballList[i].scale;
                    if (gradeConfig.ballList[i].PhysicMaterial != null)
                    {
                        ball.transform.GetChild(0).GetComponent<CapsuleCollider>().material = gradeConfig.ballList[i].PhysicMaterial;
                    }
                    #endregion
                    break;
                // The container takes position, rotation, scale and material from the entry; its
                // physic material and mesh change only when the entry supplies them.
                case BallType.Bottle:
                    #region 魔力瓶数据配置
                    bottle.transform.GetChild(0).localPosition = new Vector3(gradeConfig.ballList[i].transfrom.x, gradeConfig.ballList[i].transfrom.y, gradeConfig.ballList[i].transfrom.z);
                    bottle.transform.GetChild(0).transform.rotation = Quaternion.Euler(gradeConfig.ballList[i].rotation);
                    bottle.transform.GetChild(0).transform.localScale = gradeConfig.ballList[i].scale;
                    bottle.transform.GetChild(0).GetComponent<MeshRenderer>().material = gradeConfig.ballList[i].material;
                    if (gradeConfig.ballList[i].PhysicMaterial != null)
                    {
                        bottle.transform.GetChild(0).GetComponent<MeshCollider>().material = gradeConfig.ballList[i].PhysicMaterial;
                    }
                    // Moving containers start at sPostion and tween to tPostion forever in yoyo
                    // loops. DOPause first stops any tween left running on the object.
                    if (gradeConfig.ballList[i].isMotion)//运动方式
                    {
                        wayState = BallRaway.Montion;
                        bottle.transform.GetChild(0).DOPause();
                        bottle.transform.GetChild(0).gameObject.transform.localPosition = gradeConfig.ballList[i].sPostion;
                        bottle.transform.GetChild(0).DOLocalMove(gradeConfig.ballList[i].tPostion, gradeConfig.ballList[i].Duration, false).SetLoops(-1, LoopType.Yoyo).SetEase(gradeConfig.ballList[i].ease);
                    }
                    else
                    {
                        bottle.transform.GetChild(0).DOPause();
                    }
                        if (gradeConfig.ballList[i].filter != null)
                    {
                        bottle.transform.GetChild(0).GetComponent<MeshFilter>().sharedMesh = gradeConfig.ballList[i].filter;
                    }
                    // Collider setup is chosen by the container's mesh name. The two hoop meshes
                    // make capsules 0 and 1 enabled triggers, turn box 2 off and hide the face;
                    // the other named meshes turn the capsules off and box 2 on with their own
                    // centre and size. A mesh name not listed leaves colliders and flags as the
                    // previous level set them.
                    if (gradeConfig.ballList[i].meshCollider != null)
                    {
                        switch (bottle.transform.GetChild(0).GetComponent<MeshFilter>().sharedMesh.name)
                        {
                            // Left hoop: capsule centres at x -0.98 and box centre at x -0.52; the
                            // right hoop below mirrors these to 0.02 and 0.52.
                            case "wujian_new_lankuang":
                                //篮筐
                                IsBasKetBallLevel = true;
                                IsYuanPan = false;
                                IsFeiChuan = false;
                                IsBasKetBallLeftORRight = true;
                                TipManager.BottleManager.isOpen = false;
                                bottle.transform.GetChild(0).GetComponent<DOTweenAnimation>().DOPause();
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().enabled = true;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().isTrigger = true;
                                bottle.GetChild(0).GetChild(2).GetComponent<BoxCollider>().enabled = false;
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().enabled = true;
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().isTrigger = true;
                                bottle.transform.GetChild(0).GetComponent<MeshCollider>().sharedMesh = gradeConfig.ballList[i].meshCollider;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().center = new Vector3(-0.98f, 0.85f, 0.17f);
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().center = new Vector3(-0.98f, -1f, 0.17f);
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().center = new Vector3(-0.52f, 2.09f, -0.02f);
                                TipManager.BottleManager.face.gameObject.SetActive(false);
                                break;
                            case "wujian_new_lankuang_you":
                                //篮筐
                                IsBasKetBallLevel = true;
                                IsYuanPan = false;
                                IsFeiChuan = false;
                                IsBasKetBallLeftORRight = false;
                                TipManager.BottleManager.isOpen = false;
                                bottle.transform.GetChild(0).GetComponent<DOTweenAnimation>().DOPause();
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().enabled = true;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().isTrigger = true;
                                bottle.GetChild(0).GetChild(2).GetComponent<BoxCollider>().enabled = false;
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().enabled = true;
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().isTrigger = true;
                                bottle.transform.GetChild(0).GetComponent<MeshCollider>().sharedMesh = gradeConfig.ballList[i].meshCollider;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().center = new Vector3(0.02f, 0.85f, 0.17f);
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().center = new Vector3(0.02f, -1f, 0.17f);
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().center = new Vector3(0.52f, 2.09f, -0.02f);
                                TipManager.BottleManager.face.gameObject.SetActive(false);
                                break;
                            // The face's X follows the container's distance from the origin.
                            // Example: a container at x 300 or -300 gives 300 / 600 - 0.005 =
                            // 0.495.
                            case "wujian_new_lajitong":
                                //垃圾桶
                                IsBasKetBallLevel = false;
                                IsYuanPan = false;
                                IsFeiChuan = false;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().enabled = false;
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().enabled = false;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().isTrigger = false;
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().isTrigger = false;
                                bottle.GetChild(0).GetChild(2).GetComponent<BoxCollider>().enabled = true;
                                TipManager.BottleManager.isOpen = true;
                                bottle.transform.GetChild(0).GetComponent<MeshCollider>().sharedMesh = gradeConfig.ballList[i].meshCollider;
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().center = new Vector3(0, 0.43f, 0);
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().size = new Vector3(0.3f, 0.05f, 0.3f);
                                TipManager.BottleManager.face.transform.localPosition = new Vector3(Mathf.Abs(TipManager.BottleManager.Bottle.localPosition.x) / 600f - 0.005f, 0.33f, -1);
                                TipManager.BottleManager.face.transform.localEulerAngles = new Vector3(0, 0, 0);
                                TipManager.BottleManager.face.gameObject.SetActive(true);
                                break;
                            case "wujian_new_shuitong":
                                //水桶
                                IsBasKetBallLevel = false;
                                IsYuanPan = false;
                                IsFeiChuan = false;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().enabled = false;
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().enabled = false;
                                bottle.GetChild(0).GetChild(2).GetComponent<BoxCollider>().enabled = true;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().isTrigger = false;
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().isTrigger = false;
                                TipManager.BottleManager.isOpen = true;
                                bottle.transform.GetChild(0).GetComponent<MeshCollider>().sharedMesh = gradeConfig.ballList[i].meshCollider;
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().center = new Vector3(0f, 0.66f, 0.05f);
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.01f, 0.2f);
                                break;
                            // Disc container: isOpen stays false like the hoops, but the box
                            // collider is used and the face is turned -90 degrees on Z.
                            case "wujian_new_yuanpan":
                                //圆盘
                                IsBasKetBallLevel = false;
                                IsYuanPan = true;
                                IsFeiChuan = false;
                                TipManager.BottleManager.isOpen = false;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().enabled = false;
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().enabled = false;
                                bottle.GetChild(0).GetChild(2).GetComponent<BoxCollider>().enabled = true;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().isTrigger = false;
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().isTrigger = false;
                                bottle.transform.GetChild(0).GetComponent<MeshCollider>().sharedMesh = gradeConfig.ballList[i].meshCollider;
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().center = new Vector3(0f, 0.13f, 0f);
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().size = new Vector3(0.4f, 0f, 0.56f);
                                TipManager.BottleManager.face.transform.localPosition = new Vector3(0.044f, 0.705f, -0.923f);
                                TipManager.BottleManager.face.transform.localEulerAngles = new Vector3(0, 0, -90);
                                TipManager.BottleManager.face.gameObject.SetActive(true);
                                break;
                            case "wujian_new_youqitong":
                                //油漆桶
                                IsBasKetBallLevel = false;
                                IsYuanPan = false;
                                IsFeiChuan = false;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().enabled = false;
                                bottle.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().enabled = false;
                                bottle.GetChild(0).GetChild(2).GetComponent<BoxCollider>().enabled = true;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().isTrigger = false;
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().isTrigger = false;
                                TipManager.BottleManager.isOpen = true;
                                bottle.transform.GetChild(0).GetComponent<MeshCollider>().sharedMesh = gradeConfig.ballList[i].meshCollider;
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0.05f);
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.01f, 0.2f);
                                break;
                            case "wujian_new_mupen":
                                //木盆
                                IsBasKetBallLevel = false;
                                IsYuanPan = false;
                                IsFeiChuan = false;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().enabled = false;
                                bottle.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().enabled = false;
                                bottle.GetChild(0).GetChild(2).GetComponent<BoxCollider>().enabled = true;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().isTrigger = false;
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().isTrigger = false;
                                TipManager.BottleManager.isOpen = true;
                                bottle.transform.GetChild(0).GetComponent<MeshCollider>().sharedMesh = gradeConfig.ballList[i].meshCollider;
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().center = new Vector3(0f, 0.07f, 0.05f);
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.01f, 0.2f);
                                TipManager.BottleManager.face.transform.localPosition = new Vector3(0.01f, 0.73f, -0.452f);
                                TipManager.BottleManager.face.transform.localEulerAngles = new Vector3(0, 0, 0);
                                TipManager.BottleManager.face.gameObject.SetActive(true);
                                break;
                            case "wujian_new_feichuan":
                                //飞船
                                IsBasKetBallLevel = false;
                                IsYuanPan = false;
                                IsFeiChuan = true;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().enabled = false;
                                bottle.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().enabled = false;
                                bottle.GetChild(0).GetChild(2).GetComponent<BoxCollider>().enabled = true;
                                bottle.transform.GetChild(0).GetChild(0).GetComponent<CapsuleCollider>().isTrigger = false;
                                bottle.transform.GetChild(0).GetChild(1).GetComponent<CapsuleCollider>().isTrigger = false;
                                TipManager.BottleManager.isOpen = true;
                                bottle.transform.GetChild(0).GetComponent<MeshCollider>().sharedMesh = gradeConfig.ballList[i].meshCollider;
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().center = new Vector3(0f, 0.04f, -0.12f);
                                bottle.transform.GetChild(0).GetChild(2).GetComponent<BoxCollider>().size = new Vector3(0.4f, 0.4f, 0.01f);
                                TipManager.BottleManager.face.transform.localPosition = new Vector3(0f, 0f, -0.452f);
                                TipManager.BottleManager.face.transform.localEulerAngles = new Vector3(90, 0, 0);
                                TipManager.BottleManager.face.gameObject.SetActive(true);
                                break;
                        }
                    }

                    // The face gets 180 degrees added on Y when the container is left of the ball.
                    // The turn adds to the angles the face already has, which several meshes do
                    // not reset.
                    if (bottle.transform.GetChild(0).transform.position.x < TipManager.BallManager.Ball.transform.position.x)
                    {
                        TipManager.BottleManager.face.transform.localEulerAngles += new Vector3(0, 180f, 0f);
                    }else
                        TipManager.BottleManager.face.transform.localEulerAngles += new Vector3(0, 0f, 0f);
                    #endregion
                    break;
                // Obstacle entries configure the next pooled Obs child.
                case BallType.Obs:
                    #region 障碍物数据配置
                    // The child is activated before being configured; its mesh, material and
                    // collider mesh are replaced from the entry.
                    obs.transform.GetChild(obsIndex).gameObject.SetActive(true);
                    obs.transform.GetChild(obsIndex).localPosition = new Vector3(gradeConfig.ballList[i].transfrom.x, gradeConfig.ballList[i].transfrom.y, gradeConfig.ballList[i].transfrom.z);
                    obs.transform.GetChild(obsIndex).transform.rotation = Quaternion.Euler(gradeConfig.ballList[i].rotation);
                    obs.transform.GetChild(obsIndex).transform.localScale = gradeConfig.ballList[i].scale;
                    obs.transform.GetChild(obsIndex).GetComponent<MeshRenderer>().material = gradeConfig.ballList[i].material;
                    obs.transform.GetChild(obsIndex).GetComponent<MeshFilter>().mesh = gradeConfig.ballList[i].filter;
                    obs.transform.GetChild(obsIndex).GetComponent<MeshCollider>().sharedMesh = gradeConfig.ballList[i].meshCollider;
                    obs.transform.GetChild(obsIndex).GetComponent<MeshCollider>().inflateMesh = true;
                    obs.transform.GetChild(obsIndex).GetComponent<MeshCollider>().skinWidth = gradeConfig.ballList[i].meshColliderWidth;
                    // The physic material is cleared first so one from a previous level does not
                    // carry over when the entry has none.
                    obs.transform.GetChild(obsIndex).GetComponent<MeshCollider>().material = null;
                    if (gradeConfig.ballList[i].PhysicMaterial != null)
                    {
                        obs.transform.GetChild(obsIndex).GetComponent<MeshCollider>().material = gradeConfig.ballList[i].PhysicMaterial;
                    }

                    // Three rigidbody cases: needs one and has none, so a kinematic body with
                    // continuous dynamic detection is added; does not need one, so any body is
                    // destroyed; needs one and has one, so it is made kinematic. The first and
                    // last cases add the object to the returned list.
                    if (gradeConfig.ballList[i].isRigidbody && !obs.transform.GetChild(obsIndex).gameObject.GetComponent<Rigidbody>())
                    {
                        wayState = BallRaway.Rigidbody;
                        obs.transform.GetChild(obsIndex).gameObject.AddComponent<Rigidbody>();
                        obs.transform.GetChild(obsIndex).gameObject.GetComponent<Rigidbody>().isKinematic = true;
                        obs.transform.GetChild(obsIndex).gameObject.GetComponent<MeshCollider>().inflateMesh = true;
                        obs.transform.GetChild(obsIndex).gameObject.GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;
                        gList.Add(obs.transform.GetChild(obsIndex).gameObject);
                    }
                    else if (!gradeConfig.ballList[i].isRigidbody)
                    {
                        // Destroy takes effect at the end of the frame, not at once.
                        Destroy(obs.transform.GetChild(obsIndex).gameObject.GetComponent<Rigidbody>());
                    }
                    else if (obs.transform.GetChild(obsIndex).gameObject.GetComponent<Rigidbody>())
                    {
                        obs.transform.GetChild(obsIndex).gameObject.GetComponent<Rigidbody>().isKinematic = true;
                        obs.transform.GetChild(obsIndex).gameObject.GetComponent<MeshCollider>().inflateMesh = true;
                        gList.Add(obs.transform.GetChild(obsIndex).gameObject);
                    }
                    // Portal obstacles turn on their first child and pass its position to
                    // BallManager. Only Entry sets mode to Poratl; Exit passes the position
                    // shifted by (-5, 5.3, 0).
                    if (gradeConfig.ballList[i].isPortal)
                    {
                        obs.transform.GetChild(obsIndex).GetChild(0).gameObject.SetActive(true);
                        switch (gradeConfig.ballList[i].portal)
                        {
                            case Portal.Entry:
                                TipManager.BallManager.PortalDoorFunc(obs.transform.GetChild(obsIndex).GetChild(0).transform.localPosition);
                                print(obs.transform.GetChild(obsIndex).name);
                                mode = Mode.Poratl;
                                break;
                            case Portal.Exit:
                                TipManager.BallManager.PortalDoorFunc_Exit(obs.transform.GetChild(obsIndex).GetChild(0).transform.localPosition + new Vector3(-5, 5.3f, 0));
                                break;
                            case Portal.None:
                                break;
                        }
                    }
                    // Net obstacles place their second child at the entry's Net_Obj x and y and
                    // show it.
                    if (gradeConfig.ballList[i].isNet)
                    {
                        obs.transform.GetChild(obsIndex).GetChild(1).gameObject.transform.localPosition = new Vector3(gradeConfig.ballList[i].Net_Obj.x, gradeConfig.ballList[i].Net_Obj.y, 0);
                        obs.transform.GetChild(obsIndex).GetChild(1).gameObject.SetActive(true);
                    }
                    // A clone entry must also set isRigidbody, because the lines below use the
                    // obstacle's Rigidbody. Its z is taken from the ball so both lie in one plane.
                    if (gradeConfig.ballList[i].isClone)
                    {
                        obs.transform.GetChild(obsIndex).transform.localPosition = new Vector3(gradeConfig.ballList[i].transfrom.x, gradeConfig.ballList[i].transfrom.y, TipManager.BallManager.Ball.transform.localPosition.z);
                        obs.transform.GetChild(obsIndex).gameObject.GetComponent<MeshCollider>().enabled = true;
                        if (obs.transform.GetChild(obsIndex).GetComponent<CapsuleCollider>() == null)
                        {
                            obs.transform.GetChild(obsIndex).gameObject.AddComponent<CapsuleCollider>();
                        }
                        // The CapsuleCollider gets the Physical/CloneBall material from Resources
                        // and the body a mass of 1.5.
                        obs.transform.GetChild(obsIndex).gameObject.GetComponent<CapsuleCollider>().sharedMaterial = Resources.Load<PhysicMaterial>("Physical/CloneBall");
                        obs.transform.GetChild(obsIndex).gameObject.GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;
                        obs.transform.GetChild(obsIndex).gameObject.GetComponent<Rigidbody>().mass = 1.5f;
                        // CloneBallList stores the configured position and BallManager's CloneBall
                        // list the object, in the same order.
                        CloneBallList.Add(gradeConfig.ballList[i].transfrom);
                        TipManager.BallManager.CloneBall.Add(obs.transform.GetChild(obsIndex).gameObject);

                        wayState = BallRaway.Clone;
                    }
                    else
                    {
                        // Non-clone obstacles lose any CapsuleCollider.
                        Destroy(obs.transform.GetChild(obsIndex).gameObject.GetComponent<CapsuleCollider>());
                    }

                    // Convex is set from the entry every time, so a value from a previous level
                    // does not carry over.
                    if (gradeConfig.ballList[i].isConvex)
                    {
                        obs.transform.GetChild(obsIndex).gameObject.GetComponent<MeshCollider>().convex = true;
                    }
                    else
                    {
                        obs.transform.GetChild(obsIndex).gameObject.GetComponent<MeshCollider>().convex = false;
                    }
                    // Moving obstacles tween from sPostion to tPostion in endless yoyo loops. With
                    // isRigidbody, the body is also made dynamic with Z frozen, no interpolation,
                    // the Physical/Obs material and a starting spin of (1, 1, 1).
                    if (gradeConfig.ballList[i].isMotion)//运动方式
                    {
                        wayState = BallRaway.Montion;
                        obs.transform.GetChild(obsIndex).DOPause();
                        obs.transform.GetChild(obsIndex).gameObject.transform.localPosition = gradeConfig.ballList[i].sPostion;
                        obs.transform.GetChild(obsIndex).DOLocalMove(gradeConfig.ballList[i].tPostion, gradeConfig.ballList[i].Duration, false).SetLoops(-1, LoopType.Yoyo).SetEase(gradeConfig.ballList[i].ease);
                        if (gradeConfig.ballList[i].isRigidbody)
                        {
                            obs.transform.GetChild(obsIndex).gameObject.GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;
                            
                            obs.transform.GetChild(obsIndex).gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.None;

                            obs.transform.GetChild(obsIndex).gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;
                            
                            obs.transform.GetChild(obsIndex).gameObject.GetComponent<Rigidbody>().isKinematic = false;
                            obs.transform.GetChild(obsIndex).gameObject.GetComponent<MeshCollider>().sharedMaterial = Resources.Load<PhysicMaterial>("Physical/Obs");
                            obs.transform.GetChild(obsIndex).gameObject.GetComponent<Rigidbody>().angularVelocity = new Vector3(1,1,1);
                        }
                    }
                    if (gradeConfig.ballList[i].IsMyShake)
                    {
                        //先让他全部左右晃动(有盆子那种效果的障碍物)
                        shakeList.Add(obsIndex);
                        // Records the Obs child and its ballList index together, then starts a
                        // WaitPlayAni coroutine for this level.
                        shakePosList.Add(i);
                        StartCoroutine(WaitPlayAni(gradeConfig));
                        
                    }
                    // Rotating obstacles loop a rotation to roateRad with the entry's loop type;
                    // wayState becomes Rotate, replacing any value set above for this entry.
                    if (gradeConfig.ballList[i].isRoate)//旋转：判断旋转方向
                    {
                        wayState = BallRaway.Rotate;
                        obs.transform.GetChild(obsIndex).DOPause();//先重置
                        obs.transform.GetChild(obsIndex).DORotate(gradeConfig.ballList[i].roateRad, gradeConfig.ballList[i].roateDuration).SetLoops(-1, gradeConfig.ballList[i].lookType).SetEase(gradeConfig.ballList[i].ease);//后重写
                    }
                    // Obstacles that neither move nor rotate have any leftover tween paused.
                    if (!gradeConfig.ballList[i].isMotion && !gradeConfig.ballList[i].isRoate)
                    {
                        obs.transform.GetChild(obsIndex).DOPause();
                    }
                    // Advances to the next pooled child, so the next obstacle entry uses a fresh
                    // Obs child.
                    obsIndex++;
                    
                    break;
                    #endregion
            }
        }
        // Only obstacles that kept or gained a Rigidbody are returned.
        return gList.ToArray();
    }
    /// <summary>
    /// Yields before each tween, so by the first resume ConfigDate has finished and shakeList holds
    /// every shaking obstacle of the level. Each IsMyShake entry starts its own coroutine, and each
    /// one pauses and reapplies a 0.8 s yoyo rotation to ShakeEndVector3 on every listed obstacle.
    /// </summary>
    IEnumerator WaitPlayAni(Grade gradeConfig)
    {
        for (int i = 0; i < shakeList.Count; i++)
        {
            yield return new WaitForSeconds(0);
            obs.transform.GetChild(shakeList[i]).DOPause();
            obs.transform.GetChild(shakeList[i]).transform.DORotate(gradeConfig.ballList[shakePosList[i]].ShakeEndVector3, 0.8f).SetLoops(-1, LoopType.Yoyo).SetEase(gradeConfig.ballList[shakePosList[i]].ease);
        }
    }
    /// <summary>
    /// 初始化障碍物
    /// </summary>
    public void ObsInit()
    {
        // Each Obs child must have at least two children: child 0 is turned on by portal entries
        // and child 1 by net entries in ConfigDate.
        for (int i = 0; i < Obs.childCount; i++)
        {
            Obs.GetChild(i).GetChild(0).gameObject.SetActive(false);
            Obs.GetChild(i).GetChild(1).gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// True hides the BG object and the main camera's left child; false shows both again.
    /// </summary>
    public void DeBug(bool isOpen)
    {
        if (isOpen)
        {
            transform.Find("BG").gameObject.SetActive(false);
            GameObject.FindGameObjectWithTag("MainCamera").transform.Find("left").gameObject.SetActive(false);
        }
        else
        {
            transform.Find("BG").gameObject.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").transform.Find("left").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Does nothing when the object is destroyed.
    /// </summary>
    public void OnDestroy()
    {
    }
}
