/*
 * Player progress and settings stored as a ScriptableObject asset created from the editor's asset
 * menu; its fields carry the same names and types as LoadInfo's.
 */
using UnityEngine;
using System;

[Serializable]
[CreateAssetMenu(fileName = "LoadInfo", menuName = "(ScriptableObject) LoadInfo")]
public class LoadConfig : ScriptableObject
{
    /// <summary>
    /// Holds an AudioType value, either Mute or Nomal.
    /// </summary>
    [Header("是否静音")] public AudioType audio;
    [Header("金钱数量")] public int money;
    [Header("炸弹数量")] public int bomb_count;
    [Header("初始生命值")] public int InitHp;
    [Header("初始复活概率")] public int InitReliveProbability;
    [Header("挑战关卡是否解锁(0:  六小关   1：现有随机模式    2:投球模式)")] public bool[] isLockChallange;
    [Header("当前最新章节进度")] public int Page;
    [Header("当前最新进度关卡")] public int grade;
    [Header("当前剩余挑战次数")] public int ChallangeCount;
    [Header("倒计时")] public int TimeCountDown;
    [Header("倒计时在线礼包")] public int TimeOnLine;
    [Header("进度条奖励领取信息")] public bool[] Award;
    [Header("当前选择章节")] public int NowPage;
    [Header("当前选择关卡")] public int NowGrade;
    [Header("签到")] public bool[] isSign;
    public string Message;
}
