/*
 * Runs the end-of-level panel for both a failed and a cleared level, and the ad flows reachable
 * from it. OnClikEndBtn (failure) and SixModeBanlance (success) each reset game flags, replay the
 * panel's entry tweens, relabel its text by system language and send analytics events built from
 * dates and start times stored in PlayerPrefs. The restart and return buttons then leave the panel
 * through coroutines. Each ad flow mutes GameManager.audioType and sets Time.timeScale to 0 before
 * playing, then relies on callbacks assigned to IxlaTorSdkMgr to unmute and restore time. keyValue
 * holds the score shown on the panel and is later read by the triple-coin reward.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI管理器
/// 负责重生进入游戏界面
/// </summary>
public partial class UIManager : MonoBehaviour
{
    #region 私有方法

    /// <summary>
    /// Handles a failed level and opens the end panel. It records the score, clears level, relive
    /// and game-mode flags, stops the ball, hides the game and main panels, shows EndPanel with its
    /// tweens replayed, and sends the end-screen, same-day and game-length analytics.
    /// </summary>
    public void OnClikEndBtn()
    {
        TipManager.GameManager.isShowHintBoomAnim = false;
        Debug.Log("挑战失败进入结算面板");
        isSucessEndPanel = false;
        StartCoroutine(BackTOMain(0f, 13));
        updateEndPanelSlider();
        // keyValue keeps the score for the reward path: challengeSuccessGetGoinByLookVedio reads
        // it after a triple-coin video. A score of 0 or less gives no money update.
        keyValue = TipManager.GameManager.score;
        if (keyValue > 0)
            TipManager.UIManager.UpdateUiInfo(UIState.Money, keyValue, "endpanel");
        //各种复位属性
        PlayerPrefs.SetInt("isNeedRemanberLevel", 0);
        if (TipManager.GameManager.audioType == AudioType.Nomal)
            TipManager.SoundManager.PlayAudioByName("Clik");
        // The three Chinese enum values get Chinese labels; every other system language falls
        // through to the English labels.
        if (Application.systemLanguage == SystemLanguage.ChineseSimplified ||
            Application.systemLanguage == SystemLanguage.ChineseTraditional ||
            Application.systemLanguage == SystemLanguage.Chinese)
        {
            EndPanel.transform.Find("Text").GetComponent<Text>().text = "挑战失败";
            EndPanel.transform.Find("Restart_1/Text").GetComponent<Text>().text = "重新挑战";
        }
        else
        {
            EndPanel.transform.Find("Text").GetComponent<Text>().text = "challenge failuer";
            EndPanel.transform.Find("Restart_1/Text").GetComponent<Text>().text = "restart";
        }


        //记得 统计
        Analytics.Instance.Send("Ads_02:BigEnd(all)");
        int count_enAds = PlayerPrefs.GetInt("count_evn");
        // This counter grows by 5 per end screen. Once it has reached 30 (seven end screens from
        // 0), a BigEnd_Time event is sent and the count starts again from 0, before this screen's
        // 5 is added.
        if (count_enAds >= 30)
        {
            Analytics.Instance.Send("Ads_02:BigEnd_Time");
            count_enAds = 0;
        }
        count_enAds += 5;
        PlayerPrefs.SetInt("count_evn", count_enAds);

        IsThroughLevel = false;
        IsClickRestartControllerHP = false;
        isEnterGamePanel = false;
        TipManager.BottleManager.IsOverLevel = true;

        GamePanel.SetActive(false);
        MainPanel.SetActive(false);
        isMainPanelActive = false;
        IsProbabilityOrVedioRelive = true;
        IsHaveLookVedioRelive = true;
        PauseBtn.interactable = true;
        TipManager.BallManager.isMove = true;
        // Removing OnClikEndBtn from the return button means further clicks on it no longer run
        // this method while the end panel is open.
        ReturnEndPanelBtn.onClick.RemoveListener(OnClikEndBtn);
        isRelive = false;
        Bg_01.fillAmount = 1f;
        TipManager.BallManager.isMove = true;
        // Zeroing the rigidbody velocity stops any motion the ball had when the level ended.
        TipManager.BallManager.rigidbody.velocity = new Vector3(0, 0, 0);
        // Clearing isDefaultOrVectory makes the panel's restart button take the plain restart
        // branch in OnClikEndPanelRestartBtn, not the next-level branch.
        isDefaultOrVectory = false;
        isFastStartGameMode = false;
        EndPanel.SetActive(true);
        // DORestart replays each entry tween from its start, so the buttons animate in again every
        // time the panel opens, not only the first time.
        EndPanelShopBtn_Anim.DORestart();
        EndPanelRestartBtn_Anim.DORestart();
        endPanelSelectMapBtnAnim.DORestart();
        endPanelBallSkinBtnAnim.DORestart();
        endPanelLevelLogoAnim.DORestart();
        endPanelOptionsBtnAnim.DORestart();
        endPanelLevelSliderAnim.DORestart();
        ContineGamePanel.SetActive(false);
        isShowClickSkip = false;
        // Resets the in-game score display to 0 for the next run.
        UpdateUiInfo(UIState.StartScore, 0, string.Empty);
        ReturnEndPanelBtn.onClick.RemoveListener(OnClikEndBtn);
        int count_fD = PlayerPrefs.GetInt("Day");
        int count_fM = PlayerPrefs.GetInt("Mouth");
        int count_fY = PlayerPrefs.GetInt("Year");
        int now_Day = DateTime.Now.Day;
        int now_Mouth = DateTime.Now.Month;
        int now_Year = DateTime.Now.Year;
        // This is an approximate day index: year*365 + month*30 + day. For example, going from
        // month 3 day 28 to month 4 day 1 in the same year gives (120+1) - (90+28) = 3.
        int AllDayNow = now_Year * 365 + now_Mouth * 30 + now_Day;
        int AllDay = count_fY * 365 + count_fM * 30 + count_fD;
        // DayDiffer counts days since the stored Day/Mouth/Year, so 0 means the same day as that
        // stored date. The key name "Mouth" is used as it stands and must match wherever it is
        // written.
        int DayDiffer = AllDayNow - AllDay;
        if (DayDiffer == 0)
        {
            if (!PlayerPrefs.HasKey("FirstDayCount"))
                PlayerPrefs.SetInt("FirstDayCount", 0);

            var firstDayCount = PlayerPrefs.GetInt("FirstDayCount");
            firstDayCount++;
            // At the 10th same-day end screen, the Firstday_10 event is sent once.
            if (firstDayCount == 10)
                Analytics.Instance.sendTenjing("Firstday_10");
            PlayerPrefs.SetInt("FirstDayCount", firstDayCount);
        }

        // These four keys hold the start time of the current game. Only the day of the month is
        // stored, not the month or year.
        int x_startDay = PlayerPrefs.GetInt("startDay");
        int x_startHour = PlayerPrefs.GetInt("startHour");
        int x_startMinute = PlayerPrefs.GetInt("startMinute");
        int x_startSecond = PlayerPrefs.GetInt("startSecond");
        int Reallynow_Day = DateTime.Now.Day;
        int Reallynow_Hour = DateTime.Now.Hour;
        int Reallynow_Minute = DateTime.Now.Minute;
        int Reallynow_Second = DateTime.Now.Second;
        // Worked example: started at 10:59:50 on the same day, now 11:00:02 gives 0 + 3600 - 59*60
        // + (2-50) = 12 seconds.
        int Reallytimeminus = (Reallynow_Day - x_startDay) * 24 * 3600 + (Reallynow_Hour - x_startHour) * 3600 +
                              (Reallynow_Minute - x_startMinute) * 60 + (Reallynow_Second - x_startSecond);
        // The buckets are 0–5, 6–10, 11–15, 16–19 and 20–24 seconds. 12 seconds sends the third
        // event. Anything 25 or more, and any negative value (for example when the day of the
        // month wraps into a new month), falls to the last event.
        if (Reallytimeminus >= 0 && Reallytimeminus < 6)
            Analytics.Instance.Send("Process_1:EveryGameTime:10001_10005");
        else if (Reallytimeminus >= 6 && Reallytimeminus < 11)
            Analytics.Instance.Send("Process_1:EveryGameTime:10005_10010");
        else if (Reallytimeminus >= 11 && Reallytimeminus < 16)
            Analytics.Instance.Send("Process_1:EveryGameTime:100010_10015");
        else if (Reallytimeminus >= 16 && Reallytimeminus < 20)
            Analytics.Instance.Send("Process_1:EveryGameTime:10015_10020");
        else if (Reallytimeminus >= 20 && Reallytimeminus < 25)
            Analytics.Instance.Send("Process_1:EveryGameTime:10020_10025");
        else
            Analytics.Instance.Send("Process_1:EveryGameTime:>10025");
    }


    /// <summary>
    /// Handles the end panel's restart/next button. It only supports SIX_LOCK and picks next level
    /// or replay from isDefaultOrVectory.
    /// </summary>
    private void OnClikEndPanelRestartBtn()
    {
        isEnterGamePanel = false;
        // failCountNow is incremented on both branches, including the next-level branch.
        TipManager.GameManager.failCountNow++;
        if (TipManager.GameManager.audioType == AudioType.Nomal)
            TipManager.SoundManager.PlayAudioByName("Clik");
        // Any game mode other than SIX_LOCK throws ArgumentOutOfRangeException, so a new mode
        // needs its own case here.
        switch (TipManager.GameManager.gMode)
        {
            case GameMode.SIX_LOCK:
                // isDefaultOrVectory is false after OnClikEndBtn. A true value leads to the
                // next-level path with BackTOMain type 11. Otherwise the background music is
                // switched off and type 12 is used.
                if (isDefaultOrVectory)
                {
                    isFirstRelive = true;
                    if (Application.systemLanguage == SystemLanguage.Chinese ||
                        Application.systemLanguage == SystemLanguage.ChineseSimplified ||
                        Application.systemLanguage == SystemLanguage.ChineseTraditional)
                        EndPanel.transform.Find("Restart_1/Text").GetComponent<Text>().text = "下一关";
                    else
                        EndPanel.transform.Find("Restart_1/Text").GetComponent<Text>().text = "next";
                    Analytics.Instance.Send("Button_2:End_NextLevel");

                    AphlaChange();
                    StartCoroutine(BackTOMain(0.45f, 11));
                }
                else
                {
                    Analytics.Instance.Send("Button_2:End_Restart");

                    BackMusic.SetActive(false);
                    AphlaChange();
                    StartCoroutine(BackTOMain(0.45f, 12));
                }

                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Arms the triple-coin payout after a finished reward video. It only sets isGetThreeCoin when
    /// keyValue from the last end screen is positive, so a zero score earns nothing extra.
    /// </summary>
    private void challengeSuccessGetGoinByLookVedio()
    {
        if (keyValue > 0)
            isGetThreeCoin = true; //通关后随机看视频得3倍金币
    }

    /// <summary>
    /// 点击结算界面的开始
    /// </summary>
    private void OnClikEndPanelShopBtn()
    {
    }

    /// <summary>
    ///     是否能够获取广告信息
    /// </summary>
    /// <returns>true 能够获取， false不能够获取</returns>
    private bool IsGetAdsInfo()
    {
        // Readiness is checked only for the first entry of VideoAdsName. The same name is the one
        // played by both reward-video buttons.
        if (IxlaTorSdkMgr.Instance.IsAdsReady(IxlaTorSdkMgr.Instance.VideoAdsName[0], AdsType.Video))
            return true;

        return false;
    }


    /// <summary>
    /// 激活全屏界面广告
    /// </summary>
    public void LookVedioInsertAds()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so no interstitial plays until both
        // guide keys have been written with a nonzero value. On this early return, timeScale and
        // audio are not touched.
        if (PlayerPrefs.GetInt("GuideTwo") == 0 || PlayerPrefs.GetInt("GuideOne") == 0)
            return;
        // The close callback is assigned before the readiness check. Assignment replaces any
        // earlier handler, so it stays set even when no ad plays.
        IxlaTorSdkMgr.Instance.OnBackVideoAdsClose = InterADSCallBack;
        if (IxlaTorSdkMgr.Instance.IsAdsReady(IxlaTorSdkMgr.Instance.InsertAdsName[0], 0))
        {
            IxlaTorSdkMgr.Instance.PlayAds(IxlaTorSdkMgr.Instance.InsertAdsName[0], 0);
            // Audio is muted and time frozen while the ad plays. InterADSCallBack undoes both,
            // giving back the player's own sound setting.
            audioTypeBeforeInterADS = TipManager.GameManager.audioType;
            TipManager.GameManager.audioType = AudioType.Mute; //广告生命周期，无声
            isSucessLookInterADS = true;
            Time.timeScale = 0;


            //记得 统计
            Analytics.Instance.Send("Ads_02:BigEnd");
            int count_fD = PlayerPrefs.GetInt("Day");
            int count_fM = PlayerPrefs.GetInt("Mouth");
            int count_fY = PlayerPrefs.GetInt("Year");
            int now_Day = DateTime.Now.Day;
            int now_Mouth = DateTime.Now.Month;
            int now_Year = DateTime.Now.Year;
            int AllDayNow = now_Year * 365 + now_Mouth * 30 + now_Day;
            int AllDay = count_fY * 365 + count_fM * 30 + count_fD;
            int DayDiffer = AllDayNow - AllDay;
            // DayDiffer 0 to 6 each send one day-bucketed event. Days 7 and later, or a negative
            // difference, send none.
            if (DayDiffer == 0)
                Analytics.Instance.Send("ADS:Day:1001:BigEnd");
            else if (DayDiffer == 1)
                Analytics.Instance.Send("ADS:Day:2001:BigEnd");
            else if (DayDiffer == 2)
                Analytics.Instance.Send("ADS:Day:3001:BigEnd");
            else if (DayDiffer == 3)
                Analytics.Instance.Send("ADS:Day:4001:BigEnd");
            else if (DayDiffer == 4)
                Analytics.Instance.Send("ADS:Day:5001:BigEnd");
            else if (DayDiffer == 5)
                Analytics.Instance.Send("ADS:Day:6001:BigEnd");
            else if (DayDiffer == 6)
                Analytics.Instance.Send("ADS:Day:7001:BigEnd");
        }
        else
        {
            // With no interstitial ready, time is explicitly resumed so the end panel keeps
            // animating.
            isSucessLookInterADS = false;
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Runs when the interstitial closes. It restores the audio setting saved in LookVedioInsertAds
    /// and sets timeScale back to 1; without it the game would stay frozen and silent.
    /// </summary>
    private void InterADSCallBack()
    {
        TipManager.BallManager.IsChangeOut = false;
        TipManager.GameManager.audioType = audioTypeBeforeInterADS;
        Time.timeScale = 1;
    }

    /// <summary>
    /// 获取更多金币按钮被点击后看广告
    /// </summary>
    private void OnClickEndPanelLookVedioButton()
    {
        // Starts the triple-coin reward video from the end panel. On success
        // EndPanelLookVedioCallBack pays out; on failure EndPanelLookVedioFailCallBack only
        // resumes play.
        Analytics.Instance.Send("Button_2:Game_Video");
        EndPanelLookVedioBtn_Anim.DOPlayBackwards();
        // The button is hidden before availability is checked, so each showing of the panel allows
        // one attempt even if no ad was ready.
        EndPanelLookVedioBtn.gameObject.SetActive(false);
        IsClickLookTrippleCoinButton = false;
        // These are single handler slots. Assigning them here replaces the ball-skin handlers, so
        // the result goes to whichever button was pressed last.
        IxlaTorSdkMgr.Instance.OnBackVideoAdsFinish = EndPanelLookVedioCallBack;
        IxlaTorSdkMgr.Instance.OnBackVideoAdsFail = EndPanelLookVedioFailCallBack;
        if (IxlaTorSdkMgr.Instance.IsAdsReady(IxlaTorSdkMgr.Instance.VideoAdsName[0], AdsType.Video))
        {
            // The previous audio type is not saved here. Both result callbacks set AudioType.Nomal
            // afterwards, whatever the player's setting was before.
            TipManager.GameManager.audioType = AudioType.Mute;
            Time.timeScale = 0;
            IxlaTorSdkMgr.Instance.PlayAds(IxlaTorSdkMgr.Instance.VideoAdsName[0], AdsType.Video);
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Chinese ||
                Application.systemLanguage == SystemLanguage.ChineseSimplified ||
                Application.systemLanguage == SystemLanguage.ChineseTraditional)
                TipManager.UIManager.ReminderActive("现在不可用");
            else TipManager.UIManager.ReminderActive("not available now");
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Reward-video completion for the end panel. It sends the cover and day-bucketed analytics,
    /// unmutes and unfreezes the game, counts reward views for the send-day event, then arms the
    /// triple-coin payout.
    /// </summary>
    private void EndPanelLookVedioCallBack()
    {
        int count_fD = PlayerPrefs.GetInt("Day");
        int count_fM = PlayerPrefs.GetInt("Mouth");
        int count_fY = PlayerPrefs.GetInt("Year");
        int now_Day = DateTime.Now.Day;
        int now_Mouth = DateTime.Now.Month;
        int now_Year = DateTime.Now.Year;
        int AllDayNow = now_Year * 365 + now_Mouth * 30 + now_Day;
        int AllDay = count_fY * 365 + count_fM * 30 + count_fD;
        int DayDiffer = AllDayNow - AllDay;

        // DayVale remembers the highest DayDiffer already reported. For example, with DayVale 2
        // and DayDiffer 3, one event is sent and 3 is stored; further videos the same day send
        // nothing.
        int lastCoverDay = PlayerPrefs.GetInt("DayVale");
        if (DayDiffer > lastCoverDay)
        {
            Analytics.Instance.Send("Process_1:Cover");
            PlayerPrefs.SetInt("DayVale", DayDiffer);
        }

        // Same 0–6 day buckets as the interstitial, with video event names; other differences send
        // nothing.
        if (DayDiffer == 0)
            Analytics.Instance.Send("Video:Day:1001:Lottery_Video");
        else if (DayDiffer == 1)
            Analytics.Instance.Send("Video:Day:2001:Lottery_Video");
        else if (DayDiffer == 2)
            Analytics.Instance.Send("Video:Day:3001:Lottery_Video");
        else if (DayDiffer == 3)
            Analytics.Instance.Send("Video:Day:4001:Lottery_Video");
        else if (DayDiffer == 4)
            Analytics.Instance.Send("Video:Day:5001:Lottery_Video");
        else if (DayDiffer == 5)
            Analytics.Instance.Send("Video:Day:6001:Lottery_Video");
        else if (DayDiffer == 6)
            Analytics.Instance.Send("Video:Day:7001:Lottery_Video");
        Analytics.Instance.Send("Ads_02:TripleCoin");
        TipManager.GameManager.audioType = AudioType.Nomal;
        Time.timeScale = 1;

        // The key includes a leading space and must be spelled identically wherever it is read.
        // Once three completed videos are counted while isTheSendDay is set, the event is sent and
        // the flag cleared, so it fires once per flag setting.
        if (TipManager.GameManager.isTheSendDay)
        {
            var temp = PlayerPrefs.GetInt(" LookRewardVideo");
            temp++;
            PlayerPrefs.SetInt(" LookRewardVideo", temp);
            if (PlayerPrefs.GetInt(" LookRewardVideo") >= 3)
            {
                Analytics.Instance.sendTenjing("2thday_3rv_completed");
                TipManager.GameManager.isTheSendDay = false;
            }
        }

        // Runs last, after time and audio are restored, so the payout works with the game running.
        challengeSuccessGetGoinByLookVedio();
    }

    private void EndPanelLookVedioFailCallBack()
    {
        TipManager.GameManager.audioType = AudioType.Nomal;
        Time.timeScale = 1;
    }


    /// <summary>
    /// Reward-video button of the ball-skin panel. It mirrors OnClickEndPanelLookVedioButton, but a
    /// finished video leads to the lottery instead of triple coins.
    /// </summary>
    private void OnClickBallSkinPanelLookVedioButton()
    {
        Analytics.Instance.Send("Button_2:Game_Video");
        IxlaTorSdkMgr.Instance.OnBackVideoAdsFinish = BallSkinPanelLookVedioCallBack;
        IxlaTorSdkMgr.Instance.OnBackVideoAdsFail = BallSkinPanelLookVedioFailCallBack;
        if (IxlaTorSdkMgr.Instance.IsAdsReady(IxlaTorSdkMgr.Instance.VideoAdsName[0], AdsType.Video))
        {
            TipManager.GameManager.audioType = AudioType.Mute;
            Time.timeScale = 0;
            IxlaTorSdkMgr.Instance.PlayAds(IxlaTorSdkMgr.Instance.VideoAdsName[0], AdsType.Video);
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Chinese ||
                Application.systemLanguage == SystemLanguage.ChineseSimplified ||
                Application.systemLanguage == SystemLanguage.ChineseTraditional)
                TipManager.UIManager.ReminderActive("现在不可用");
            else TipManager.UIManager.ReminderActive("not available now");
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Same analytics, unmute and reward-count steps as EndPanelLookVedioCallBack, except for the
    /// Lottery_Video event name; it ends by running the lottery button handler.
    /// </summary>
    private void BallSkinPanelLookVedioCallBack()
    {
        int count_fD = PlayerPrefs.GetInt("Day");
        int count_fM = PlayerPrefs.GetInt("Mouth");
        int count_fY = PlayerPrefs.GetInt("Year");
        int now_Day = DateTime.Now.Day;
        int now_Mouth = DateTime.Now.Month;
        int now_Year = DateTime.Now.Year;
        int AllDayNow = now_Year * 365 + now_Mouth * 30 + now_Day;
        int AllDay = count_fY * 365 + count_fM * 30 + count_fD;
        int DayDiffer = AllDayNow - AllDay;

        int lastCoverDay = PlayerPrefs.GetInt("DayVale");
        if (DayDiffer > lastCoverDay)
        {
            Analytics.Instance.Send("Process_1:Cover");
            PlayerPrefs.SetInt("DayVale", DayDiffer);
        }

        if (DayDiffer == 0)
            Analytics.Instance.Send("Video:Day:1001:Lottery_Video");
        else if (DayDiffer == 1)
            Analytics.Instance.Send("Video:Day:2001:Lottery_Video");
        else if (DayDiffer == 2)
            Analytics.Instance.Send("Video:Day:3001:Lottery_Video");
        else if (DayDiffer == 3)
            Analytics.Instance.Send("Video:Day:4001:Lottery_Video");
        else if (DayDiffer == 4)
            Analytics.Instance.Send("Video:Day:5001:Lottery_Video");
        else if (DayDiffer == 5)
            Analytics.Instance.Send("Video:Day:6001:Lottery_Video");
        else if (DayDiffer == 6)
            Analytics.Instance.Send("Video:Day:7001:Lottery_Video");
        Analytics.Instance.Send("Ads_02:Lottery_Video");
        TipManager.GameManager.audioType = AudioType.Nomal;
        Time.timeScale = 1;

        if (TipManager.GameManager.isTheSendDay)
        {
            var temp = PlayerPrefs.GetInt(" LookRewardVideo");
            temp++;
            PlayerPrefs.SetInt(" LookRewardVideo", temp);
            if (PlayerPrefs.GetInt(" LookRewardVideo") >= 3)
            {
                Analytics.Instance.sendTenjing("2thday_3rv_completed");
                TipManager.GameManager.isTheSendDay = false;
            }
        }

        // The lottery runs only after a completed video; the fail callback skips it.
        BallSkinShopPanelLotteryButtonOnClick();
    }

    /// <summary>
    /// A failed or skipped video only unmutes and resumes time; nothing is granted.
    /// </summary>
    private void BallSkinPanelLookVedioFailCallBack()
    {
        TipManager.GameManager.audioType = AudioType.Nomal;
        Time.timeScale = 1;
    }


    /// <summary>
    /// Leaves the end panel back toward the menu. It restarts the menu tweens, stops the ball, sets
    /// the game state to End and hands the rest to WaitIEThred type 6 after 0.5 s.
    /// </summary>
    private void OnClikEndPanelReturnBtn()
    {
        isFastStartGameMode = false;
        if (TipManager.GameManager.audioType == AudioType.Nomal)
            TipManager.SoundManager.PlayAudioByName("Clik");
        Gold.transform.GetComponent<DOTweenAnimation>().DORestart();
        BG_Sprite.DORestart();
        TipManager.BallManager.isMove = true;
        TipManager.BallManager.rigidbody.velocity = new Vector3(0, 0, 0);
        // Each DOTweenAnimation on these buttons is restarted by its id, "0" and then "1", so both
        // tweens on each button replay.
        challangeBtn.GetComponent<DOTweenAnimation>().DORestartById("0");
        nomalBtn.GetComponent<DOTweenAnimation>().DORestartById("0");
        challangeBtn.GetComponent<DOTweenAnimation>().DORestartById("1");
        nomalBtn.GetComponent<DOTweenAnimation>().DORestartById("1");
        AphlaChange();
        TipManager.BallManager.Ball.GetComponent<DOTweenAnimation>().DOPlay();
        isFirstRelive = true;
        TipManager.GameManager.CurGameState = GameState.End;
        EndPanelShopBtn_Anim.DORestart();
        EndPanelRestartBtn_Anim.DORestart();
        // The video button's tween is played backwards so it leaves the screen, while the other
        // panel tweens restart forwards.
        EndPanelLookVedioBtn_Anim.DOPlayBackwards();
        endPanelSelectMapBtnAnim.DORestart();
        endPanelBallSkinBtnAnim.DORestart();
        endPanelLevelLogoAnim.DORestart();
        endPanelOptionsBtnAnim.DORestart();
        endPanelLevelSliderAnim.DORestart();
        StartCoroutine(WaitIEThred(0.5f, 6));
    }

    #endregion

    #region 协程

    #region 等待协程

    /// <summary>
    /// 等待协程
    ///     time 延迟时间
    ///     type -2 游戏界面向下移出进入 -1 胜利新天数进入 0 进入开始界面 1 进入商店 2 挑战失败重开按钮 3 进入胜利面板 4 进入胜利面板速上2层移动 5 进入胜利面板速上2层移动进入结算面板
    /// </summary>
    public void WAIT_IE_Interface(float time, int type, GameObject g)
    {
        // Lets other objects start WaitIEThred without a coroutine host of their own. The
        // coroutine runs on this UIManager, so it stops if this component's object is deactivated.
        StartCoroutine(WaitIEThred(time, type, g));
    }

    #endregion

    #endregion

    #region pulic协程

    /// <summary>
    /// 广告显示铺设
    /// </summary>
    /// <param name="isOpen">true 打开广告， false  隐藏广告</param>
    public void VideoHide_IE(bool isOpen)
    {
        // The double-coin button shows only when showing is requested, a video is ready, isTop is
        // false and the coin label is not "+0". Gold then moves to leftpoint to make room. If
        // showing is requested but those last checks fail, nothing changes.
        if (isOpen && IsGetAdsInfo()) //打开广告
        {
            var temp = !isTop;
            if (temp && !victory.transform.Find("BG/Gold/cntercoin").GetComponent<Text>().text.Equals("+0"))
            {
                victory.transform.Find("BG/Gold").GetComponent<RectTransform>().anchoredPosition =
                    victory.transform.Find("BG/leftpoint").GetComponent<RectTransform>().anchoredPosition;
                Double_Btn.transform.gameObject.SetActive(true);
            }
        }
        else //关闭广告
        {
            // Hiding always recenters Gold on centerpoint, so the layout matches a panel without
            // the button.
            Double_Btn.transform.gameObject.SetActive(false);
            victory.transform.Find("BG/Gold").GetComponent<RectTransform>().anchoredPosition =
                victory.transform.Find("BG/centerpoint").GetComponent<RectTransform>().anchoredPosition;
        }
    }

    /// <summary>
    /// 锁六后胜利UI界面调整
    /// </summary>
    public void LockSixCon()
    {
        // Swaps button_2 to icon[1]. Turning off raycastTarget stops the image from receiving
        // clicks.
        victory.transform.Find("BG/button_2").GetComponent<Image>().sprite = icon[1];
        victory.transform.Find("BG/button_2").GetComponent<Image>().raycastTarget = false;
    }

    #endregion
    //锁六胜利面板的平衡按钮被点击后根据不同情况进入商店界面或者弹出金币

    public void SixModeBanlance()
    {
        // Handles a cleared level: it records the score, either pays coins directly (guide
        // unfinished) or runs the fly-coin and counter coroutines, relabels the panel, sends the
        // same analytics as the failure path, offers an interstitial, and shows EndPanel.
        TipManager.GameManager.isShowHintBoomAnim = false;
        IsClickLookTrippleCoinButton = true;
        keyValue = TipManager.GameManager.score;
        isSucessEndPanel = true;

        // GuideTwo reads 0 until it is written. In that case the guide button is relabelled and
        // money is added at once, without the coin animation.
        if (PlayerPrefs.GetInt("GuideTwo") == 0)
        {
            //1. 通关代表 >= 10w 分  完成新手引导
            if (Application.systemLanguage == SystemLanguage.Chinese ||
                Application.systemLanguage == SystemLanguage.ChineseSimplified ||
                Application.systemLanguage == SystemLanguage.ChineseTraditional)
                //中文
                GuidePanelLookVedioButton.transform.Find("Text").GetComponent<Text>().text = "免费试用";
            else
                GuidePanelLookVedioButton.transform.Find("Text").GetComponent<Text>().text = "free trial";
            AphlaChange();
            StartCoroutine(WaitForTime(3, 0.5f));
            keyValue = TipManager.GameManager.score;
            TipManager.UIManager.UpdateUiInfo(UIState.Money, keyValue, "endpanel");
        }
        else
        {
            // The string form of StartCoroutine finds the method by name at run time, so renaming
            // flyCoinEndPanel or addCoinCount breaks these calls without a compile error.
            StartCoroutine("flyCoinEndPanel");
            StartCoroutine("addCoinCount", keyValue);
            flyEndText.gameObject.SetActive(true);
        }

        PlayerPrefs.SetInt("isNeedRemanberLevel", 0);

        if (Application.systemLanguage == SystemLanguage.Chinese ||
            Application.systemLanguage == SystemLanguage.ChineseSimplified ||
            Application.systemLanguage == SystemLanguage.ChineseTraditional)
        {
            // Labels are changed only in SIX_LOCK mode; in other modes the panel keeps its earlier
            // text. The inner Panel is hidden if it is showing.
            if (TipManager.GameManager.gMode == GameMode.SIX_LOCK)
            {
                EndPanel.transform.Find("Text").GetComponent<Text>().text = "挑战成功";
                EndPanel.transform.Find("Restart_1/Text").GetComponent<Text>().text = "下一关";
                if (EndPanel.transform.Find("Panel").gameObject.activeInHierarchy)
                    EndPanel.transform.Find("Panel").gameObject.SetActive(false);
            }
        }
        else
        {
            if (TipManager.GameManager.gMode == GameMode.SIX_LOCK)
            {
                EndPanel.transform.Find("Text").GetComponent<Text>().text = "challenge completed";
                EndPanel.transform.Find("Restart_1/Text").GetComponent<Text>().text = "next";
                if (EndPanel.transform.Find("Panel").gameObject.activeInHierarchy)
                    EndPanel.transform.Find("Panel").gameObject.SetActive(false);
            }
        }


        //记得 统计
        Analytics.Instance.Send("Ads_02:BigEnd(all)");

        GamePanel.SetActive(false);
        //stop ad
        EndPanelLookVedioBtn_Anim.DOPlayBackwards();
        // The end-panel video button is hidden on success, unlike the failure path, which leaves
        // it as it was.
        EndPanelLookVedioBtn.gameObject.SetActive(false);
        TipManager.BallManager.isMayTouch = true;
        IsThroughLevel = true;
        IsClickRestartControllerHP = false;
        updateEndPanelSlider();

        // Saves the current hp_count under NowReallyInitHpContinue for later reads.
        PlayerPrefs.SetInt("NowReallyInitHpContinue", TipManager.GameManager.hp_count);

        int count_fD = PlayerPrefs.GetInt("Day");
        int count_fM = PlayerPrefs.GetInt("Mouth");
        int count_fY = PlayerPrefs.GetInt("Year");
        int now_Day = DateTime.Now.Day;
        int now_Mouth = DateTime.Now.Month;
        int now_Year = DateTime.Now.Year;
        int AllDayNow = now_Year * 365 + now_Mouth * 30 + now_Day;
        int AllDay = count_fY * 365 + count_fM * 30 + count_fD;
        int DayDiffer = AllDayNow - AllDay;
        // Same same-day counter as the failure path; both paths share FirstDayCount, so
        // Firstday_10 fires at the tenth end screen of either kind.
        if (DayDiffer == 0)
        {
            if (!PlayerPrefs.HasKey("FirstDayCount"))
                PlayerPrefs.SetInt("FirstDayCount", 0);

            var firstDayCount = PlayerPrefs.GetInt("FirstDayCount");
            firstDayCount++;
            if (firstDayCount == 10)
                Analytics.Instance.sendTenjing("Firstday_10");
            PlayerPrefs.SetInt("FirstDayCount", firstDayCount);
        }
        //过关即进入结算面板的地方

        //update cd
        int count_enAds = PlayerPrefs.GetInt("count_evn");
        // Shares count_evn with OnClikEndBtn, so success and failure screens advance the same
        // counter.
        if (count_enAds >= 30)
        {
            Analytics.Instance.Send("Ads_02:BigEnd_Time");
            count_enAds = 0;
        }

        count_enAds += 5;
        PlayerPrefs.SetInt("count_evn", count_enAds);

            int x_startDay = PlayerPrefs.GetInt("startDay");
        int x_startHour = PlayerPrefs.GetInt("startHour");
        int x_startMinute = PlayerPrefs.GetInt("startMinute");
        int x_startSecond = PlayerPrefs.GetInt("startSecond");
        int Reallynow_Day = DateTime.Now.Day;
        int Reallynow_Hour = DateTime.Now.Hour;
        int Reallynow_Minute = DateTime.Now.Minute;
        int Reallynow_Second = DateTime.Now.Second;
        int Reallytimeminus = (Reallynow_Day - x_startDay) * 24 * 3600 + (Reallynow_Hour - x_startHour) * 3600 +
                              (Reallynow_Minute - x_startMinute) * 60 + (Reallynow_Second - x_startSecond);
        if (Reallytimeminus >= 0 && Reallytimeminus < 6)
            Analytics.Instance.Send("Process_1:EveryGameTime:10001_10005");
        else if (Reallytimeminus >= 6 && Reallytimeminus < 11)
            Analytics.Instance.Send("Process_1:EveryGameTime:10005_10010");
        else if (Reallytimeminus >= 11 && Reallytimeminus < 16)
            Analytics.Instance.Send("Process_1:EveryGameTime:100010_10015");
        else if (Reallytimeminus >= 16 && Reallytimeminus < 20)
            Analytics.Instance.Send("Process_1:EveryGameTime:10015_10020");
        else if (Reallytimeminus >= 20 && Reallytimeminus < 25)
            Analytics.Instance.Send("Process_1:EveryGameTime:10020_10025");
        else
            Analytics.Instance.Send("Process_1:EveryGameTime:>10025");
        // Either key being nonzero skips the interstitial. Time is then resumed here and a No_Ads
        // event sent.
        if (PlayerPrefs.GetInt("NOADS") == 0 && PlayerPrefs.GetInt("VIPNOADS") == 0)
            LookVedioInsertAds();
        else
        {
            Time.timeScale = 1;
            Analytics.Instance.Send("Ads_02:No_Ads");
        }

        // EndPanel is activated after the interstitial call. When an ad is playing, timeScale is 0
        // and the entry tweens restarted below wait until InterADSCallBack resumes time, unless
        // they ignore time scale.
        EndPanel.SetActive(true);
        flyARibbon();
        EndPanelShopBtn_Anim.DORestart();
        EndPanelRestartBtn_Anim.DORestart();
        endPanelSelectMapBtnAnim.DORestart();
        endPanelBallSkinBtnAnim.DORestart();
        endPanelLevelLogoAnim.DORestart();
        endPanelOptionsBtnAnim.DORestart();
        endPanelLevelSliderAnim.DORestart();


        TipManager.BallManager.isMove = true;
    }

    #region IEnum 协程

    /// <summary>
    /// 添加金币计数
    /// </summary>
    /// <param name="count"></param>
    /// <returns></returns>
    private IEnumerator addCoinCount(int count)
    {
        // Counts the coin label up to count in about ten steps. A count of 0 or less skips the
        // loop and shows "+count" at once.
        var temp = 0f;
        while (temp < count)
        {
            // The step is at least 1. For count 25 the step is 2: 2, 4, …, 24, then 26 is clamped
            // to 25, so there are 13 updates.
            temp += Mathf.Max(1f, Mathf.Floor(count / 10f));
            if (temp > count)
                temp = count;
            flyEndText.text = "+" + temp;
            // WaitForSeconds uses scaled time, so the count stalls while an ad holds
            // Time.timeScale at 0.
            yield return new WaitForSeconds(0.1f);
        }

        // Writes the exact final value once more after the loop ends.
        flyEndText.text = "+" + count;
    }

    #endregion
}
