/*
 * Serializable shop item record with no logic, holding its type, id, name, texture and material
 * ids, lock and selection flags, unlock condition text in two languages, skin unlock type and
 * price.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Good  
{
    [Header("商品类型")]
    public GoodType Gtype;
    [Header("ID")]
    public int ID;
    [Header("名字")]
    public string Name;
    [Header("材质(Skin不配置)")]
    public int textureID;
    [Header("材质(Skin不配置)")]
    public int materialID;
    [Header("是否已解锁")]
    public bool isLock;
    [Header("是否当前选择")]
    public bool isSelect;
    [Header("解锁条件（中文）")]
    public string ChineseCondition;
    [Header("解锁条件（英文）")]
    public string EnglishCondition;
    [Header("皮肤解锁类型")]
    public SkinType Type;
    [Header("价格type=money")]
    public int Money;
}
