/// <summary>
/// BallTriiger plays sound and vibrates only when audioType is Nomal.
/// </summary>
public enum AudioType
{
    Mute, //静音
    Nomal, //声音
}

public enum BallRaway
{

    Clone,
    Rigidbody,
    Montion,
    Rotate,
    None

}

public enum BallType
{
    Ball,
    Bottle,
    /// <summary>
    /// BallTriiger treats only ballList entries of type Obs as moving balls.
    /// </summary>
    Obs,
    None
}

public enum BottleState
{
    NONE,
    BASKETBALL,
    NOMAL,
    CLOSEALL

}

/// <summary>
/// 存储类型枚举
/// </summary>
public enum ClassType
{
    useInfo,    //玩家所有存储 存储以7为单位
    loadInfo,   //游戏界面所需的所有存储 存储以1为单位
    goodInfo    //商品所需的所有存储 存储以10为单位
}

/// <summary>
/// 消耗类型
/// </summary>
public enum ConsumeType
{
    ChallangeCount, //临时挑战次数
    SkipGrage,      //跳关
    BUYPAGE_COIN    //购买章节
}

/// <summary>
/// 脸表情
/// </summary>
public enum FaceState  
{
    /// <summary>
    /// BallTriiger shows SMILE when the ball lands in the bottle or basket.
    /// </summary>
    SMILE,  //微笑
    JOY, //高兴
    NOMAL, //常态
    SURPRISED //惊讶
}

public enum GameMode
{
    Nomal,  //普通
    Challange, //挑战
    BAT,        //投篮
    SIX_LOCK,    //6小
    SELECT_GO,   //选关进来的
    Test,        //测试
}

/// <summary>
/// BallTriiger skips its hollow-ball check on collisions unless the state is Game.
/// </summary>
public enum GameState
{
    Game,
    End,
    None
}

public enum GameType
{
    Bomb, //注定让玩家死
    Reward, //给予玩家奖励
    None,
    Quit //直接关闭奖励界面(什么也不变)

}

/// <summary>
/// 商品
/// </summary>
public enum GoodType
{
    Skin, //皮肤
    Other, //其他
    BackGround, //背景
    Prop, //道具
    Speed //加速
}

/// <summary>
/// BallTriiger sets mode to None when the ball enters a portal.
/// </summary>
public enum Mode
{
    Poratl,
    None
}

public enum MotionType // 运动的类型
{
    LocalMove,
    LocalRoate,
    Scale,
    Fade, //渐入渐出（遮罩）专用
    None
}

public enum Portal //出口与入口
{
    Entry,
    Exit,
    None
}

public enum ReturnUIStaus
{
    Reward,
    Other
}

public enum RewardType
{
    /// <summary>
    /// BallTriiger uses this when the ball settles in a net during a reward level.
    /// </summary>
    QuitAndPass, //退出按钮什么也不变
    NomalPass, //什么也不变（第2次）
    Hide, //隐藏
    None //第一次什么也不变
}

/// <summary>
/// 用语言枚举
/// </summary>
public enum UseLanguage
{
    English, //英文
    Chinese  //中文
}

public enum ShopListType {

    NoAds, //去广告
	Sleep_FaceBalls_0,   		//0号装扮-睡雕,
	Sleep_FaceBalls_1,   		//1号装扮-狐狸,
	Sleep_FaceBalls_2,   		//2号装扮-大怪物,

}

public enum SkinType
{
    Condition, //通过满足条件 
    Money //通过金钱
}

/// <summary>
/// 界面跳转状态
/// </summary>
public enum UIState
{
    Bomb,  //炸弹
    /// <summary>
    /// BallTriiger passes Hp with true after the ball settles in a net, unless the bomb controller
    /// is in use.
    /// </summary>
    Hp,    //生命
    Grade, //关数
    Score, //分数
    Reward, //连击
    EndScore, //结束分数
    StartScore,//初始分数
    All,      //统一更新
    Money, //更新金钱
    None, //空
    Map,   //章节号
    ChallangeCount, //剩余挑战次数
    Comb_Count,  //连击数
    ID, //胜负弹出ID
    BatCount  //投篮数
}

/// <summary>
/// 用于小关卡时候的委托
/// </summary>
public delegate void delAppWallClickCallBack(string appName);
public delegate void delAppWallCloseCallBack();
public delegate void delAppWallExitApplicationCallBack();
public delegate void delBackPressedCallBack();
