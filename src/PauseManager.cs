/*
 * Sends play-count analytics when Escape or Home is pressed during a game, plus a one-off
 * first-entry event. It also uses two flags to restore the ball state after the app returns from
 * the background. OnApplicationPause arms isPause, and OnApplicationFocus arms isFocus. Once
 * isFocus is armed, the next focus callback sets the ball manager's change-out and touch flags and
 * clears both flags.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 应用暂停，切回后台时界面复位，手机暂停时，游戏暂停
/// </summary>
public class PauseManager : MonoBehaviour
{
    private bool isPause;
    private bool isFocus;
    
    private void OnEnable()
    {
        isPause = false;
        isFocus = false;
    }
    
	private void Update ()
	{
        if (Input.GetKeyDown(KeyCode.Escape) && TipManager.GameManager.CurGameState == GameState.Game)
        {
            int UIManager_gameCount = TipManager.UIManager.PlayerPlayGameCount;
            // An even count n reports 2n and an odd count reports 2n−1. For example, count 3 sends
            // 5 and count 4 sends 8.
            if (UIManager_gameCount % 2 == 0)
            {
                Analytics.Instance.Send("ContinuousPlay:OneGame:" + (UIManager_gameCount * 2));
            }
            else
            {
                Analytics.Instance.Send("ContinuousPlay:OneGame:" + (UIManager_gameCount * 2 - 1));
            }
        }
        if (Input.GetKeyDown(KeyCode.Home) && TipManager.GameManager.CurGameState == GameState.Game)
        {
            int UIManager_gameCount = TipManager.UIManager.PlayerPlayGameCount;
            if (UIManager_gameCount % 2 == 0)
            {
                Analytics.Instance.Send("ContinuousPlay:OneGame:" + (UIManager_gameCount * 2));
            }
            else
            {
                Analytics.Instance.Send("ContinuousPlay:OneGame:" + (UIManager_gameCount * 2 - 1));
            }
        }

        if (TipManager.GameManager.IsFirstEnterGameForGA)
        {
            Analytics.Instance.Send("Process_1:FirstBack:" + TipManager.GameManager.ID);
            // Clearing the flag makes this event go out only once.
            TipManager.GameManager.IsFirstEnterGameForGA = false;
        }
    }
	/// <summary>
    /// 应用失去/获得焦点 （切换后台时或者打开别的应用如微信）
    /// </summary>
	private void OnApplicationPause()
	{   
        if (!isPause)
        {
            pauseTime();
        }
        else
        {
            // A second pause before any focus arms isFocus directly, so the next focus callback
            // resets.
            isFocus = true;
        }
        isPause = true;
	}
    /// <summary>
    /// 应用暂停(是否学生娃打电话停止游戏）
    /// </summary>
    private void OnApplicationFocus()
    {

        //界面复位
        if (isFocus)
        {
            // Reached on the focus callback after isFocus was armed: pause, then focus (which arms
            // it), then focus again runs this reset.
            resumeList();
            isPause = false;
            isFocus = false;
            TipManager.BallManager.isMayTouch = true;
        }
        // Checked after the reset, which has already cleared isPause, so a completed reset does
        // not rearm isFocus.
        if (isPause)
        {
            isFocus = true;
        }
    }
    /// <summary>
    /// 暂停时间
    /// </summary>
    private void pauseTime()
    {
    }
    /// <summary>
    /// 界面复位
    /// </summary>
    private void resumeList()
    {
        TipManager.BallManager.IsChangeOut = true;
    }
    private IEnumerator CoolDownSendAnalytics_Resume(float time)
    {
        yield return new WaitForSeconds(time);
        // Raised only after the given delay, so the UI manager sees the flag late.
        TipManager.UIManager.isSendAnalytics_Resume = true;
    }
}
