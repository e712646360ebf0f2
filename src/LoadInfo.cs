/// <summary>
/// Plain C# counterpart of LoadConfig with the same field names and types, not derived from
/// ScriptableObject, so it is created with new rather than as an asset.
/// </summary>
public class LoadInfo {
    /// <summary>
    /// Unity draws Header captions only for fields it serializes, and this class carries no
    /// Serializable attribute.
    /// </summary>
    [UnityEngine.HeaderAttribute("是否静音")]
    public AudioType audio;
    [UnityEngine.HeaderAttribute("金钱数量")]
    public int money;
    [UnityEngine.HeaderAttribute("炸弹数量")]
    public int bomb_count;
    [UnityEngine.HeaderAttribute("初始生命值")]
    public int InitHp;
    [UnityEngine.HeaderAttribute("初始复活概率")]
    public int InitReliveProbability;
    [UnityEngine.HeaderAttribute("挑战关卡是否解锁")]
    public bool[] isLockChallange;
    [UnityEngine.HeaderAttribute("当前最新章节进度")]
    public int Page;
    [UnityEngine.HeaderAttribute("当前最新进度关卡")]
    public int grade;

    [UnityEngine.HeaderAttribute("当前剩余挑战次数")]
    public int ChallangeCount;
    [UnityEngine.HeaderAttribute("倒计时")]
    public int TimeCountDown;
    [UnityEngine.HeaderAttribute("倒计时在线礼包")]
    public int TimeOnLine;
    [UnityEngine.HeaderAttribute("进度条奖励领取信息")]
    public bool[] Award;
    public string Message;
    [UnityEngine.HeaderAttribute("当前选择章节")]
    public int NowPage;
    [UnityEngine.HeaderAttribute("当前选择关卡")]
    public int NowGrade;
    [UnityEngine.HeaderAttribute("签到")]
    public bool[] isSign;
}
