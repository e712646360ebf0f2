/*
 * Level list kept as a ScriptableObject asset and indexed by a one-based id. InitInfo must run
 * before FindGradeById, which returns null for an id it does not hold.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
[CreateAssetMenu(fileName = "GameConfig", menuName = "(ScriptableObject) GameConfig")]
public class GameConfig : ScriptableObject
{

    [Header("关卡配置信息")] public List<Grade> grade;
    public Dictionary<int, Grade> Dict = new Dictionary<int, Grade>();

    //初始化
    public void InitInfo()
    {
        for (int i = 0; i < grade.Count; i++)
        {
            // Keys start at 1, so grade[0] is id 1; Dictionary.Add throws on a key already
            // present, so InitInfo runs once per asset instance.
            Dict.Add(i + 1, grade[i]);
        }
    }
    
    /// <summary>
    /// 通过当前关卡找到对应的关卡数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public Grade FindGradeById(int id)
    {
        Grade g = null;
        Dict.TryGetValue(id, out g);
        return g;
    }
}
