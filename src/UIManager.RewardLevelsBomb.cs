/*
 * Drives the menu-level UI for this partial UIManager: the reward panel after a ball-skin lottery,
 * delayed panel-to-panel transitions, the six-level map hint, the bomb prop, the per-level reward
 * strip and the pause button. Most click handlers play a click sound when audio is on, call
 * AphlaChange, then start the BackTOMain coroutine with a numeric code. That coroutine waits,
 * swaps panels according to the code, then pauses the end-panel tween if the end panel is hidden.
 * Reward progress is kept in the shared field count, which MadeRewardGrade advances from 0 to 4
 * and then resets. The isCanClickPauseButton flag is set while a reward icon is in flight, which
 * blocks pausing until WaitForEffect clears it.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class UIManager : MonoBehaviour
{
    /// <summary>
    /// Closes the lottery reward panel and puts the ball-skin shop back in an idle state, setting
    /// the flags that restart the lottery animation and its random timer.
    /// </summary>
    private void RewardPanelContinueBtnOnClick()
    {
        if (IsVIPPlayer)
        {
            // For VIP players, a lottery draw is charged only while the stored count is above
            // zero, so it never goes negative. The new value is saved to PlayerPrefs under the
            // same key and shown on the lottery button's "Count" label with a leading space.
            if (GetBallSkinCount > 0)
            {
                GetBallSkinCount--;
                PlayerPrefs.SetInt("GetBallSkinCount", GetBallSkinCount);
                BallSkinShopPanelLotteryButton.transform.Find("Count").GetComponent<Text>().text = " " + GetBallSkinCount;
            }
        }
        BallSkinShopPanelLotteryButton.interactable = true;
        BallSkinPanelExitBtn.interactable = true;
        // The shop is re-initialised before the panel is hidden, so any newly won skin is
        // reflected in the shop.
        TipManager.ShopManager.InitShop();
        RewardPanel.GetComponent<DOTweenAnimation>().DOPlayBackwards();
        RewardPanel.SetActive(false);
        CloseRewardEffect();
        isNeedStartLotteryAnimation = true;
        isNeedRandomLotteryTimer = true;
    }

    /// <summary>
    /// Spins the reward glow around Z at 100 degrees per second of scaled game time when called
    /// each frame; it does nothing once CloseRewardEffect has cleared IsNeedRewardEffect.
    /// </summary>
    private void RewardPanelRewardEffectRotate()
    {
        if (IsNeedRewardEffect)
        {
            RewardPanelRewardEffect.transform.Rotate(new Vector3(0, 0, 1)*100*Time.deltaTime);
        }
    }

    private void CloseRewardEffect()
    {
        IsNeedRewardEffect = false;
    }

    public void OpenRewardEffect()
    {
        IsNeedRewardEffect = true;
    }

    private void OnClikMapSelectBtn()
    {
        Analytics.Instance.Send("Button_2:LevelSelect");
        // Records that the level panel was opened from the main panel; OnClickExitLevelPanel reads
        // this flag to choose whether to return to the main panel (code 2) or to the end panel
        // (code 3).
        isMainPanelClick = true;
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik", 1f);
        }
        AphlaChange();
        StartCoroutine(MainTOButtonClick(0.5f, 1));
    }
    private void endPanelOnClickMapSelectBtn()
    {
        Analytics.Instance.Send("Button_2:End_LevelSelect");
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik", 1f);
        }
        // Clearing the flag here makes a later exit from the level panel return to the end panel
        // rather than the main panel.
        isMainPanelClick = false;
        BackMusic.SetActive(false);
        AphlaChange();
        StartCoroutine(BackTOMain(0.5f, 8));
    }
    private void OnClickExitLevelPanel()
    {
        // Any hint arrow still shown on the level panel is hidden before leaving.
        ControllerHintAni();
        AphlaChange();
        if (isMainPanelClick)
        {
            StartCoroutine(BackTOMain(0.5f, 2));
        }
        else
        {
            StartCoroutine(BackTOMain(0.5f, 3));
        }
    }
    private void OnClickExitBallSkinPanel()
    {
        Analytics.Instance.Send("Button_2:ThemeShop_Back");

        // PlayerPrefs.GetInt returns 0 for a missing key, so the banner is requested unless one of
        // the three ad-related keys has been set to a non-zero value.
        if (PlayerPrefs.GetInt("AdsState") == 0 && PlayerPrefs.GetInt("VIPNOADS") == 0 && PlayerPrefs.GetInt("NOADS") == 0)
        {
            IxlaTorSdkMgr.Instance.InitBannerAds();
        }
        
        LotteryCloseDefaultAnimatiom();
        // The lottery button is disabled on exit and re-enabled by RewardPanelContinueBtnOnClick.
        BallSkinShopPanelLotteryButton.interactable = false;
        AphlaChange();

        if (isMainPanelClick)
        {
            StartCoroutine(BackTOMain(0.5f, 0));
        }
        else
        {
            StartCoroutine(BackTOMain(0.5f, 1));
        }
        
    }

    /// <summary>
    /// Waits time seconds, then performs the transition chosen by a. In this file, 0/1 leave the
    /// ball-skin shop, 2/3 leave the level panel, 8 opens the level panel from the end panel and 18
    /// closes it after Start. For 11 the game moves to the next level, unless SixId is already 18
    /// or more, in which case it shows the last-level hint; 12 restarts the current level. A code
    /// with no case only runs the shared steps after the switch.
    /// </summary>
    private IEnumerator BackTOMain(float time, int a)
    {
        // WaitForSeconds runs on scaled time, so while Time.timeScale is 0 this wait does not
        // finish.
        yield return new WaitForSeconds(time);
        switch (a)
        {
            case 0:
                // DORestart(false) replays each entry tween from its start, so buttons animate in
                // again every time a panel is shown.
                PlayBtnAnim.DORestart(false);
                SelectMapBtn_Anim.DORestart(false);
                MainPanelOptions.GetComponent<DOTweenAnimation>().DORestart(false);
                BallSkinBtn.GetComponent<DOTweenAnimation>().DORestart(false);
                ShopBtn.GetComponent<DOTweenAnimation>().DORestart(false);
                MainPanel.transform.Find("Logo").GetComponent<DOTweenAnimation>().DORestart(false);
                BallSkinShop.SetActive(false);
                MainPanel.SetActive(true);
                break;
            case 1:
                if (IsClickLookTrippleCoinButton)
                {
                    EndPanelLookVedioBtn_Anim.DORestart(false);
                }
                EndPanelRestartBtn_Anim.DORestart(false);
                EndPanelLookVedioBtn_Anim.DORestart(false);
                endPanelSelectMapBtnAnim.DORestart(false);
                endPanelBallSkinBtnAnim.DORestart(false);
                endPanelLevelLogoAnim.DORestart(false);
                endPanelOptionsBtnAnim.DORestart(false);
                endPanelLevelSliderAnim.DORestart(false);
                BallSkinShop.SetActive(false);
                EndPanel.SetActive(true);
                break;
            case 2:
                PlayBtnAnim.DORestart(false);
                SelectMapBtn_Anim.DORestart(false);
                MainPanelOptions.GetComponent<DOTweenAnimation>().DORestart(false);
                BallSkinBtn.GetComponent<DOTweenAnimation>().DORestart(false);
                ShopBtn.GetComponent<DOTweenAnimation>().DORestart(false);
                MainPanel.transform.Find("Logo").GetComponent<DOTweenAnimation>().DORestart(false);
                SixLevelPanel.SetActive(false);
                MainPanel.SetActive(true);
                break;
            case 3:
                if (IsClickLookTrippleCoinButton)
                {
                    EndPanelLookVedioBtn_Anim.DORestart(false);
                }
                EndPanelRestartBtn_Anim.DORestart(false);
                EndPanelLookVedioBtn_Anim.DORestart(false);
                endPanelSelectMapBtnAnim.DORestart(false);
                endPanelBallSkinBtnAnim.DORestart(false);
                endPanelLevelLogoAnim.DORestart(false);
                endPanelOptionsBtnAnim.DORestart(false);
                endPanelLevelSliderAnim.DORestart(false);
                SixLevelPanel.SetActive(false);
                EndPanel.SetActive(true);
                break;
            case 4:
                Shop.SetActive(false);
                break;
            case 5:
                EndPanelShopBtn_Anim.DORestart(false);
                if (IsClickLookTrippleCoinButton)
                {
                    EndPanelLookVedioBtn_Anim.DORestart(false);
                }
                EndPanelLookVedioBtn_Anim.DORestart(false);
                endPanelSelectMapBtnAnim.DORestart(false);
                endPanelBallSkinBtnAnim.DORestart(false);
                endPanelLevelLogoAnim.DORestart(false);
                endPanelOptionsBtnAnim.DORestart(false);
                endPanelLevelSliderAnim.DORestart(false);
                Shop.SetActive(false);
                EndPanel.SetActive(true);
                break;
            case 6:
                PlayBtnAnim.DORestart(false);
                SelectMapBtn_Anim.DORestart(false);
                MainPanelOptions.GetComponent<DOTweenAnimation>().DORestart(false);
                BallSkinBtn.GetComponent<DOTweenAnimation>().DORestart(false);
                ShopBtn.GetComponent<DOTweenAnimation>().DORestart(false);
                MainPanel.transform.Find("Logo").GetComponent<DOTweenAnimation>().DORestart(false);
                Shop.SetActive(false);
                MainPanel.SetActive(true);
                break;
            case 7:
                MainPanel.SetActive(false);
                GamePanel.SetActive(true);
                break;
            case 8:
                // For code 8 the guide is hidden if either guide step is unfinished; codes 9 to 12
                // hide it only when GuideOne is done and GuideTwo is not.
                if (PlayerPrefs.GetInt("GuideOne") == 0 || PlayerPrefs.GetInt("GuideTwo") == 0)
                {
                    GuidePanel.SetActive(false);
                }
                SixLevelPanel.transform.Find("BG").GetComponent<DOTweenAnimation>().DORestart(false);
                SixLevelPanel.transform.Find("MAP/BG_1/ViewPoint/SIX").GetComponent<DOTweenAnimation>().DORestart(false);
                EndPanel.SetActive(false);
                SixLevelPanel.SetActive(true);
                break;
            //ballSkinShop

            case 9:
                if (PlayerPrefs.GetInt("GuideOne") == 1 && PlayerPrefs.GetInt("GuideTwo") == 0)
                {
                    GuidePanel.SetActive(false);
                }
                BallSkinShopBG.GetComponent<DOTweenAnimation>().DORestart(false);
                BallSkinShopSkinList.GetComponent<DOTweenAnimation>().DORestart(false);
                BallSkinShopLottery.GetComponent<DOTweenAnimation>().DORestart(false);
                BallSkinShopPanelLotteryButton.GetComponent<DOTweenAnimation>().DORestart(false);
                EndPanel.SetActive(false);
                BallSkinShop.SetActive(true);
                break;
            case 10:
                // The prop guide in the shop is shown only when the guide panel's click flag is
                // set.
                if (IsGuidePanelClick)
                {
                    ShopPropGuide.SetActive(true);
                }
                if (PlayerPrefs.GetInt("GuideOne") == 1 && PlayerPrefs.GetInt("GuideTwo") == 0)
                {
                    GuidePanel.SetActive(false);
                }

                ShopProp.GetComponent<DOTweenAnimation>().DORestart(false);
                ShopBGProp.GetComponent<DOTweenAnimation>().DORestart(false);
                ShopTopUp.GetComponent<DOTweenAnimation>().DORestart(false);
                ShopBGTopUp.GetComponent<DOTweenAnimation>().DORestart(false);

                ShopRestoreBuyButton.GetComponent<DOTweenAnimation>().DORestart(false);
                EndPanel.SetActive(false);
                Shop.SetActive(true);
                break;

            //下一关
            case 11:
                AphlaChange();
                if (PlayerPrefs.GetInt("GuideOne") == 1 && PlayerPrefs.GetInt("GuideTwo") == 0)
                {
                    GuidePanel.SetActive(false);
                }
                EndPanel.SetActive(false);
                MainPanel.SetActive(false);
                isMainPanelActive = false;
                GamePanel.SetActive(true);
                // Example: with SixId 17, OnClikSixEvent(18) loads the next level; with SixId 18,
                // the last-level hint window opens instead and no level is started.
                if (ChallangeModeCon._instance.SixId >= 18)
                {
                    TipManager.UIManager.LastLevelHintWindow.SetActive(true);

                }
                else
                {
                    ChallangeModeCon._instance.OnClikSixEvent(ChallangeModeCon._instance.SixId + 1);
                }
                break;
            //重新开始
            case 12:
                AphlaChange();
                if (PlayerPrefs.GetInt("GuideOne") == 1 && PlayerPrefs.GetInt("GuideTwo") == 0)
                {
                    GuidePanel.SetActive(false);
                }
                EndPanel.SetActive(false);
                MainPanel.SetActive(false);
                isMainPanelActive = false;
                GamePanel.SetActive(true);
                // Passing the current SixId reloads the level being played.
                ChallangeModeCon._instance.OnClikSixEvent(ChallangeModeCon._instance.SixId);
                break;
            case 13:
                EndPanelLookVedioBtn_Anim.DOPlayBackwards();
                EndPanelLookVedioBtn.gameObject.SetActive(false);
                break;
            case 14:
                IsStartPauseImage = false;
                TipManager.ShaderManager.CloseShaderBlack();
                break;
            case 15:
                Pause_1.SetActive(false);
                break;
            case 16:
                // Code 16 refreshes the grade display and also clears everything codes 14 and 15
                // clear: the pause image flag, the black shader overlay and the Pause_1 panel.
                UpdateUiInfo(UIState.Grade, 0, string.Empty);
                IsStartPauseImage = false;
                TipManager.ShaderManager.CloseShaderBlack();
                Pause_1.SetActive(false);
                break;
            case 17:
                PlayBtnAnim.DORestart(false);
                SelectMapBtn_Anim.DORestart(false);
                MainPanelOptions.GetComponent<DOTweenAnimation>().DORestart(false);
                BallSkinBtn.GetComponent<DOTweenAnimation>().DORestart(false);
                ShopBtn.GetComponent<DOTweenAnimation>().DORestart(false);
                MainPanel.transform.Find("Logo").GetComponent<DOTweenAnimation>().DORestart(false);
                // Code 17 tells GameManager to return to the main panel before the game panel is
                // hidden and the main panel shown.
                TipManager.GameManager.ReturnMainPanel();
                GamePanel.SetActive(false);
                Pause_1.SetActive(false);
                MainPanel.SetActive(true);
                break;
            case 18:
                SixLevelPanel.SetActive(false);
                break;
            case 19:
                TipManager.ShopManager.InitShop();
                BallSkinShop.SetActive(false);
                Shop.SetActive(true);
                break;
            case 20:
                LastLevelHintWindow.SetActive(false);
                SixLevelPanel.transform.Find("BG").GetComponent<DOTweenAnimation>().DORestart(false);
                SixLevelPanel.transform.Find("MAP/BG_1/ViewPoint/SIX").GetComponent<DOTweenAnimation>().DORestart(false);
                SixLevelPanel.SetActive(true);
                break;
        }
        // After any transition that leaves the end panel hidden, its looping tween is paused and
        // the video button is scaled to zero, so it is collapsed whenever the end panel is shown
        // again.
        if (!EndPanel.activeSelf)
        {
            DG.Tweening.TweenExtensions.Pause(endPanelTween);
            EndPanelLookVedioBtn.transform.localScale = Vector3.zero;
        }
        flyARibbon();
    }

    public void ClickSixPanelStartButton()
    {
        AphlaChange();
        StartCoroutine(BackTOMain(0.5f, 18));
    }

    /// <summary>
    /// 点击六关其他地图
    /// </summary>
    /// <param name="id">map,(1-6)</param>
    public void OnClickOtherSixLevelPanel(int id)
    {
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik", 1f);
        }
        // id is 1-based (1 to 6), so sixInfo is indexed with id - 1; an id outside that range
        // throws.
        if (TipManager.GameManager.SYSTEM.sixInfo[id - 1].isLock)
        {
            // The hint arrow animation and its 3-second timer restart only when no hint is already
            // showing; repeated taps do not extend it.
            if (!isClickHint)
            {
                sixPanelHintTimer = 0f;
                HintArrow.GetComponent<DOTweenAnimation>().DORestart(false);
                isClickHint = true;
            }


        }
        //游戏未开放中文弹出提示
        else
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                ReminderActive("该地图暂未解锁");
            }
            else
            {
                ReminderActive("the map is not unlocked yet");
            }

        }
    }

    /// <summary>
    /// While a hint is showing, adds frame time each call and hides the arrow through
    /// ControllerHintAni once 3 seconds have passed, which also clears isClickHint and stops the
    /// timer.
    /// </summary>
    private void SixLevelPanelHintAni()
    {
        if (isClickHint)
        {
            sixPanelHintTimer += Time.deltaTime;
            if (sixPanelHintTimer >= 3)
            {
                ControllerHintAni();
            }
        }
    }

    public void ControllerHintAni()
    {
        isClickHint = false;
        HintArrow.GetComponent<DOTweenAnimation>().DOPlayBackwards();
    }

    //////////////bomb,点击炸弹,生成一个底从上掉下来
    public void OnClikBombBtn()
    {
        // Outside the Game state the handler returns at once, so the ball controls below are left
        // untouched.
        if (TipManager.GameManager.CurGameState == GameState.Game)
        {
            StartCoroutine(OnClikBombBtn_E());
        }
        else
        {
            return;
        }
        // Ball force and movement are turned off as soon as the bomb coroutine starts, even if
        // UseProp later refuses the bomb.
        TipManager.BallManager.IsAddForce = false;
        TipManager.BallManager.IsControllerBallMove = false;
        TipManager.UIManager.DeadHintImageDestory();
    }

    private IEnumerator OnClikBombBtn_E()
    {
        // Nothing happens unless GameManager.UseProp returns true; the prop count shown in the
        // shop is then refreshed from LOAD.bomb_count.
        if (TipManager.GameManager.UseProp())
        {
            isUseBombController = true;
            PlayerPrefs.SetInt("isShowBombHint1", 1);
            TipManager.GameManager.hideBoomHandImg();
            Shop.transform.Find("Prop/BG_2/Skin/Bomb/Possess/Text").GetComponent<Text>().text = TipManager.GameManager.LOAD.bomb_count.ToString();
            TipManager.BallManager.isOpen = false;
            isUseBomb = false;
            bombtransfrom.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            // Using a bomb hides the reward strip, which also resets the reward count to 0 through
            // MadeRewardGrade.
            TipManager.UIManager.MadeRewardGrade(RewardType.Hide);
            bombtransfrom.gameObject.SetActive(true);
            // The target is the object tagged "bottle"; its world position plus an offset is
            // converted to screen coordinates with the main camera.
            bottle = GameObject.FindGameObjectWithTag("bottle");
            if (TipManager.GameManager.IsBasKetBallLevel)
            {
                if (TipManager.GameManager.IsBasKetBallLeftORRight)
                {
                    // Basketball levels aim above the hoop on either side.
                    BombBoomPosition = Camera.main.WorldToScreenPoint(bottle.transform.position + new Vector3(-1.2f, 4.6f, 0));
                }
                else
                {
                    BombBoomPosition = Camera.main.WorldToScreenPoint(bottle.transform.position + new Vector3(1.2f, 4.6f, 0));
                }
            }
            else
            {
                // In ordinary levels the bomb aims 1.2 world units above the bottle.
                BombBoomPosition = Camera.main.WorldToScreenPoint(bottle.transform.position + new Vector3(0, 1.2f, 0));
            }
            // The drawn trail runs straight down from ScreenHeight_Half pixels above the target to
            // the target itself, for example from (400, 900) to (400, 500) when the half height is
            // 400.
            DrawLine.GetPoint(new Vector3(BombBoomPosition.x, BombBoomPosition.y + ScreenHeight_Half, 0), BombBoomPosition);
            DrawLine._instance.Init();
            DrawLine.pointIndex = 1;
            DrawLine._instance.isPlay = true;
            bombtransfrom.GetComponent<DOTweenAnimation>().DORestart(false);
            // The bomb animates for one second before the explosion; the sound, hiding the bomb,
            // restoring its position to bombPos and the bottle reaction all happen after that
            // wait.
            yield return new WaitForSeconds(1f);
            TipManager.SoundManager.PlayAudioByName("Boom", 1f);
            bombtransfrom.gameObject.SetActive(false);
            bombtransfrom.Find("Image").gameObject.SetActive(false);
            DrawLine._instance.isPlay = false;
            bombtransfrom.position = bombPos;
            TipManager.BottleManager.IsTriggerBall = true;
            if (TipManager.GameManager.IsBasKetBallLevel)
            {
                // The bottle animation's flag follows IsBasKetBallLevel, so basketball levels use
                // their own variant of the bomb reaction.
                TipManager.BottleManager.AnimDoTween(GameType.Bomb, true);
            }
            else
            {
                TipManager.BottleManager.AnimDoTween(GameType.Bomb, false);
            }
            TipManager.BallManager.isOnClikBomb = false;
            bombtransfrom.GetComponent<DOTweenAnimation>().DOPlayBackwards();
        }
    }

    // 奖励界面
    public void EnterRewardGrade(bool isFirst)
    {
        // On the first entry the reward strip is shown with its intro animation and all slots
        // reset; on later entries the next reward is granted at once.
        this.RewardUI.SetActive(true);
        if (isFirst)
        {
            this.StartCoroutine("hpAnim");
            this.RewardUI.GetComponent<DOTweenAnimation>().DORestart(false);
            this.ReturnUIStaus(global::ReturnUIStaus.Reward);
        }
        else
        {
            this.MadeRewardGrade(RewardType.NomalPass);
        }
    }

    /// <summary>
    /// Hides the four HP icons and the bomb icon, then after 0.5 s scales them back to full size
    /// one by one, 0.1 s apart, each over 0.5 s; the last starts 0.9 s after the call.
    /// </summary>
    private IEnumerator hpAnim()
    {
        TipManager.UIManager.hp1.localScale = new Vector3(0f, 0f, 0f);
        TipManager.UIManager.hp2.localScale = new Vector3(0f, 0f, 0f);
        TipManager.UIManager.hp3.localScale = new Vector3(0f, 0f, 0f);
        TipManager.UIManager.hp4.localScale = new Vector3(0f, 0f, 0f);
        TipManager.UIManager.bomb.localScale = new Vector3(0f, 0f, 0f);
        yield return new WaitForSeconds(0.5f);
        TipManager.UIManager.hp1.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetAutoKill(true);
        yield return new WaitForSeconds(0.1f);
        TipManager.UIManager.hp2.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetAutoKill(true);
        yield return new WaitForSeconds(0.1f);
        TipManager.UIManager.hp3.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetAutoKill(true);
        yield return new WaitForSeconds(0.1f);
        TipManager.UIManager.hp4.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetAutoKill(true);
        yield return new WaitForSeconds(0.1f);
        TipManager.UIManager.bomb.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetAutoKill(true);
        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// Reward shows every HP slot and hides the matching "True" mark, looping over the HP child
    /// count, so True needs at least as many children. Other changes nothing, and any other value
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    private void ReturnUIStaus(ReturnUIStaus staus)
    {
        ReturnUIStaus returnUIStaus = staus;
        if (returnUIStaus == global::ReturnUIStaus.Reward)
        {
            for (int i = 0; i < this.RewardUI.transform.Find("HP").childCount; i++)
            {
                this.RewardUI.transform.Find("HP").GetChild(i).gameObject.SetActive(true);
                this.RewardUI.transform.Find("True").GetChild(i).gameObject.SetActive(false);
            }
        }
        else if (returnUIStaus != global::ReturnUIStaus.Other)
        {
            throw new ArgumentOutOfRangeException("staus", staus, null);
        }
    }

    // 奖励类型
    public void MadeRewardGrade(RewardType type)
    {
        // Every case except the throwing default ends with SAVE_JSON, so reward state is saved
        // after each call.
        switch (type)
        {
            case RewardType.QuitAndPass:
                this.pe = RewardType.QuitAndPass;
                // QuitAndPass and Hide both leave the reward state, reset count and the combo
                // count, and play the strip's animation backwards; QuitAndPass also starts the
                // bottle's Quit animation.
                TipManager.BottleManager.isInReward = false;
                this.count = 0;
                TipManager.GameManager.comb_count = 0;
                this.RewardUI.GetComponent<DOTweenAnimation>().DOPlayBackwards();
                TipManager.BottleManager.AnimDoTween(GameType.Quit, false);
                break;
            case RewardType.NomalPass:
                this.pe = RewardType.NomalPass;
                // Slots 0 to 3 each send a matching HP icon flying to the HP counter; slot 4
                // (count > 3) sends a bomb icon to the bomb counter instead. Each icon is reset to
                // its starting local position when its tween completes.
                if (this.count > 3)
                {
                    // Blocks the pause button while the icon flies; WaitForEffect clears it 0.5 s
                    // after the 1.2 s move finishes.
                    isCanClickPauseButton = true;
                    RewardBomb.SetActive(true);
                    StartCoroutine("waitToPlaySound");
                    RewardBomb.transform.DOMove(Bomb.transform.position, 1.2f)
                    .SetEase(Ease.OutBack)
                .OnComplete(delegate ()
                {
                    Bomb.transform.Find("eff").gameObject.SetActive(true);
                    // The bomb is added to both bomb_count fields, the current one and the LOAD
                    // copy, so the shop count and the saved count stay in step.
                    TipManager.GameManager.bomb_count++;
                    TipManager.GameManager.LOAD.bomb_count++;
                    UpdateUiInfo(UIState.Bomb, 0, string.Empty);
                    StartCoroutine(WaitForEffect(0.5f, false));
                    RewardBomb.transform.localPosition = new Vector3(353f, 390f, 0f);
                    RewardBomb.SetActive(false);
                    this.RewardUI.GetComponent<DOTweenAnimation>().DOPlayBackwards();
                });

                }
                else
                {
                    if (this.count == 0)
                    {
                        isCanClickPauseButton = true;
                        RewardHPOne.SetActive(true);
                        StartCoroutine("waitToPlaySound");
                        RewardHPOne.transform.DOMove(Hp.transform.position, 1.2f)
                        .SetEase(Ease.OutBack)
                        .OnComplete(delegate ()
                        {
                            RewardHPOne.SetActive(false);
                            RewardHPOne.transform.localPosition = new Vector3(-50f, 390f, 0f);
                            Hp.transform.Find("eff").gameObject.SetActive(true);
                            StartCoroutine(WaitForEffect(0.5f, true));
                            TipManager.GameManager.hp_count++;
                            UpdateUiInfo(UIState.Hp, 0, string.Empty);
                        });

                    }
                    if (this.count == 1)
                    {
                        isCanClickPauseButton = true;
                        RewardHPTwo.SetActive(true);
                        StartCoroutine("waitToPlaySound");
                        RewardHPTwo.transform.DOMove(Hp.transform.position, 1.2f)
                        .SetEase(Ease.OutBack)
                    .OnComplete(delegate ()
                    {
                        RewardHPTwo.SetActive(false);
                        RewardHPTwo.transform.localPosition = new Vector3(50f, 390f, 0f);
                        Hp.transform.Find("eff").gameObject.SetActive(true);
                        StartCoroutine(WaitForEffect(0.5f, true));
                        TipManager.GameManager.hp_count++;
                        UpdateUiInfo(UIState.Hp, 0, string.Empty);
                    });
                    }
                    if (this.count == 2)
                    {
                        isCanClickPauseButton = true;
                        RewardHPThree.SetActive(true);
                        StartCoroutine("waitToPlaySound");
                        RewardHPThree.transform.DOMove(Hp.transform.position, 1.2f)
                        .SetEase(Ease.OutBack)
                    .OnComplete(delegate ()
                    {
                        RewardHPThree.SetActive(false);
                        RewardHPThree.transform.localPosition = new Vector3(150f, 390f, 0f);
                        Hp.transform.Find("eff").gameObject.SetActive(true);
                        StartCoroutine(WaitForEffect(0.5f, true));
                        TipManager.GameManager.hp_count++;
                        UpdateUiInfo(UIState.Hp, 0, string.Empty);
                    });
                    }
                    if (this.count == 3)
                    {
                        isCanClickPauseButton = true;
                        RewardHPFour.SetActive(true);
                        StartCoroutine("waitToPlaySound");
                        RewardHPFour.transform.DOMove(Hp.transform.position, 1.2f)
                        .SetEase(Ease.OutBack)
                    .OnComplete(delegate ()
                        {
                        RewardHPFour.SetActive(false);
                        RewardHPFour.transform.localPosition = new Vector3(250f, 390f, 0f);
                        Hp.transform.Find("eff").gameObject.SetActive(true);
                        StartCoroutine(WaitForEffect(0.5f, true));
                        TipManager.GameManager.hp_count++;
                        UpdateUiInfo(UIState.Hp, 0, string.Empty);
                    });
                    }
                }
                // Marks the just-earned slot: its HP child is hidden and its "True" child shown,
                // using count before the increment.
                this.RewardUI.transform.Find("HP").GetChild(this.count).gameObject.SetActive(false);
                this.RewardUI.transform.Find("True").GetChild(this.count).gameObject.SetActive(true);
                this.count++;
                // Example: the fifth NomalPass call enters with count 4, grants a bomb, marks slot
                // 4, and count becomes 5, so the strip is reset to 0 and the reward state ends.
                if (this.count >= 5)
                {
                    TipManager.BottleManager.isInReward = false;
                    TipManager.BallManager.isOpen = false;
                    TipManager.GameManager.comb_count = 0;
                    this.count = 0;
                    // When grade is a multiple of 6, a completion effect plays and justWait
                    // continues after 1 s. That path also resets the slot marks through
                    // ReturnUIStaus, which the other path does not do.
                    if (TipManager.GameManager.grade % 6 == 0)
                    {
                        TipManager.EffectManager.PlayEffectByName("Eff_TongGuan", base.gameObject, false, false);
                        base.StartCoroutine("justWait");
                    }
                    else
                    {
                        TipManager.BottleManager.AnimDoTween(GameType.None, false);
                        TipManager.GameManager.UpdateHp_Bomb_Grade(UIState.Score, true);
                    }
                }
                break;
            case RewardType.Hide:
                this.pe = RewardType.Hide;
                TipManager.BottleManager.isInReward = false;
                this.count = 0;
                TipManager.GameManager.comb_count = 0;
                this.RewardUI.GetComponent<DOTweenAnimation>().DOPlayBackwards();
                break;
            case RewardType.None:
                this.pe = RewardType.None;
                break;
             default:
                throw new ArgumentOutOfRangeException("type", type, null);
        }
        TipManager.GameManager.SAVE_JSON();
    }

    private IEnumerator justWait()
    {
        yield return new WaitForSeconds(1f);
        TipManager.BottleManager.AnimDoTween(GameType.None, false);
        TipManager.GameManager.UpdateHp_Bomb_Grade(UIState.Score, true);
        this.ReturnUIStaus(global::ReturnUIStaus.Reward);
    }

    /// <summary>
    /// Delays the star sound by 0.8 s so it plays while the reward icon is still on its 1.2 s
    /// flight.
    /// </summary>
    private IEnumerator waitToPlaySound()
    {
        yield return new WaitForSeconds(0.8f);
        TipManager.SoundManager.PlayAudioByName("star01", 1f);
    }

    /// <summary>
    /// Turns off the HP or bomb glow after time seconds and clears isCanClickPauseButton, which
    /// lets the pause button work again.
    /// </summary>
    private IEnumerator WaitForEffect(float time, bool isHP)
    {
        yield return new WaitForSeconds(time);
        if (isHP)
        {
            Hp.transform.Find("eff").gameObject.SetActive(false);
        }
        else
        {
            Bomb.transform.Find("eff").gameObject.SetActive(false);
        }
        isCanClickPauseButton = false;
    }

    /// <summary>
    /// These three coroutines re-set their analytics flag once the cooldown has passed, so each
    /// event type can be sent again.
    /// </summary>
    private IEnumerator CoolDownSendAnalytics(float time)
    {
        yield return new WaitForSeconds(time);
        isSendAnalytics = true;
    }
    private IEnumerator CoolDownSendAnalytics_R(float time)
    {
        yield return new WaitForSeconds(time);
        isSendAnalytics_R = true;
    }
    private IEnumerator CoolDownSendAnalytics_C(float time)
    {
        yield return new WaitForSeconds(time);
        isSendAnalytics_C = true;
    }

    private void OnClikGamePanlePauseBtn()
    {
        // Pause is ignored after the game has ended, on the first entry into the first level, and
        // while a reward icon is still flying.
        if (TipManager.GameManager.CurGameState == GameState.End)
        {
            return;
        }
        if (TipManager.GameManager.IsFirstEnterGameForFirstLevel || isCanClickPauseButton)       //是首次进入游戏或想反，但是炸弹未发射完或想反显示完毕中状态时，不进行点击pause操做
        {
            return;
        }
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik", 1f);
        }
        Analytics.Instance.Send("Button_2:Game_Stop");
        // Setting timeScale to 0 freezes physics, tweens that use scaled time, and every
        // WaitForSeconds coroutine until the time scale is restored.
        Time.timeScale = 0f;
        TipManager.BallManager.isMayTouch = true;
        GoldButton.interactable = false;
        StartCoroutine(MainTOButtonClick(0f, 3));
        IsStartPauseImage = true;
        if (TipManager.GameManager.isFirstEnterGame)
        {
            BeginnerTutorial._Bind.GudieNewTansk(false); //新手指导创建小手
        }

        Analytics.Instance.Send("Ads_02:Pause");
        
        TipManager.TouchManager.isDragEnd = true; //飞镖不再接受触屏操作
        // Flattens map and level into one index with 12 levels per map: Map 2, grade 5 gives (2 -
        // 1) * 12 + 5 = 17.
        TipManager.GameManager.ID = (TipManager.GameManager.Map - 1) * 12 + TipManager.GameManager.grade;
    }
}
