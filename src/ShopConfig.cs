/*
 * Shop item list stored as a ScriptableObject asset, plus GoodInfo, a plain holder for the same
 * kind of list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
[CreateAssetMenu(fileName = "ShopConfig", menuName = "(ScriptableObject) ShopConfig")]
public class ShopConfig : ScriptableObject {

    [Header("商品配置信息")]
    public List<Good> GoodList;

}

public class GoodInfo
{
    public List<Good> goodList = new List<Good>();
}
