/*
 * Reads one key=value table in Awake, chosen by the system language, into a dictionary that
 * GetValue reads. Instance holds the last manager to wake, so lookups need Awake to have run
 * first.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 多语言管理器
/// 按系统语言读取 Resources/Localization 下的文本表，每行 key=value
/// </summary>
public class LocalizationManager : MonoBehaviour
{
    public static LocalizationManager Instance;
    /// <summary>
    /// 当前使用的语言
    /// </summary>
    public UseLanguage useLanguage;
    private Dictionary<string, string> textDict = new Dictionary<string, string>();

    void Awake()
    {
        Instance = this;
        if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional || Application.systemLanguage == SystemLanguage.Chinese)
        {
            useLanguage = UseLanguage.Chinese;
        }
        else
        {
            useLanguage = UseLanguage.English;
        }
        string[] lines = Resources.Load<TextAsset>("Localization/" + useLanguage).text.Split('\n');
        for (int i = 0; i < lines.Length; i++)
        {
            int index = lines[i].IndexOf('=');
            // Lines with no '=' or starting with '=' are skipped. A repeated key keeps its last
            // value, and each value is everything after the first '=', including any trailing
            // carriage return.
            if (index > 0)
            {
                textDict[lines[i].Substring(0, index)] = lines[i].Substring(index + 1);
            }
        }
    }

    /// <summary>
    /// 通过key获取当前语言的文本
    /// </summary>
    public string GetValue(string key)
    {
        // A missing key throws KeyNotFoundException.
        return textDict[key];
    }
}
