/*
 * Keeps a static reference to the last awakened instance and forwards event names unchanged to
 * IxlatorIAPSDK's two event-reporting calls.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TallaFen.Tools.IAP;

public class Analytics : MonoBehaviour
{
    System.DateTime time;
    System.DateTime lastTouchXboxTime;
    public static Analytics Instance;
    void Awake()
    {
        Instance = this;
    }
    /// <summary>
    /// GameAnalytics打点
    /// </summary>
    public void Send(string S)
    {
        IxlatorIAPSDK.gameAnalyticsEvent(S);
    }
    public void sendTenjing(string s)
    {
        IxlatorIAPSDK.tenjinEvent(s);
    }
}
