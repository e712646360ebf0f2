/*
 * Level-progress data: SystemConfig is an asset holding three lists, for normal chapters, the
 * six-level challenge and the shooting challenge, and SystemInfoMySelf is a plain holder for the
 * same three lists. Each chapter Info nests a list of MapList levels, each with its own lock,
 * pass, star and failure-count state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Unlike the other config assets, SystemConfig has no CreateAssetMenu attribute, so it has no
/// entry in the editor's Create menu.
/// </summary>
public class SystemConfig : ScriptableObject {

    [Header("普通章节模式")]
    public List<Info> inList = new List<Info>();
    [Header("挑战模式（6小章）")]
    public List<SixInfo> sixInfo = new List<SixInfo>();

    [Header("挑战模式（投篮）")]
    public List<BatInfo> batInfo=new List<BatInfo>();
}

/// <summary>
/// 关卡配置信息
/// </summary>
[Serializable]
public class Info
{
    [Header("当前章节ID")]
    public int ID;
    [Header("当前章节是否解锁")]
    public bool isLock;
    [Header("当前章节是否通过")]
    public bool isPass;
    [Header("当前章节奖励是否已经领取")]
    public bool isAward;
    [Header("当前章节编号")]
    public string Level;

    /// <summary>
    /// Info and MapList spell the star field startCount, while BatInfo spells it starCount.
    /// </summary>
    [Header("当前章节星星数量")]
    public int startCount;
    [Header("当前章节所有子关卡信息")]
    public List<MapList> map = new List<MapList>();

}

/// <summary>
/// 本地用来储存的化石
/// </summary>
/// 
public class SystemInfoMySelf
{
    /// <summary>
    /// The chapter list is named infoList here but inList in SystemConfig, so code copying between
    /// the two must map that field by name.
    /// </summary>
    public List<Info> infoList = new List<Info>();
    public List<SixInfo> sixInfo = new List<SixInfo>();
    public List<BatInfo> batInfo=new List<BatInfo>();
}

/// <summary>
/// 每章的信息
/// </summary>
[Serializable]
public class MapList
{
    [Header("当前关卡ID")]
    public int ID;
    [Header("当前关卡是否解锁")]
    public bool isLock;

    [Header("当前关卡是否通过")]
    public bool isPass;
    [Header("当前关卡编号")]
    public string Level;

    [Header("当前关卡星星数量")]
    public int startCount;

    [Header("当前关卡失败累计次数")] public int FailCount;

}

/// <summary>
/// 挑战信息(六小关)
/// </summary>
[Serializable]
public class SixInfo
{
    [Header("当前章节ID")]
    public int ID;
    [Header("当前章节是否解锁")]
    public bool isLock;
    [Header("当前章节是否通过")]
    public bool isPass;
    [Header("当前章节编号(或者说明)")]
    public string Level;
}

/// <summary>
/// 挑战信息位投篮
/// </summary>
[Serializable]
public class BatInfo {
    [Header("关卡ID")]
    public int ID;
    [Header("当前关卡是否解锁")]
    public bool isLock;
    [Header("当前关卡是否通过")]
    public bool isPass;

    [Header("当前关卡星星数量")]
    public int starCount;
    [Header("当前关卡编号(或者说明)")]
    public string Level;
}
