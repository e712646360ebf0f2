/*
 * Drives the in-game HUD, the start buttons, the shop and VIP windows, the revive wheel after a
 * game over, and the ball-skin lottery, all as handlers that flip panels and play DOTween
 * animations. Several routes into the shop set the flags isGlodClickShop, isMainPanelClick and
 * IsGuidePanelClick, and OnClikExit_Shop reads those flags to choose its return path. The revive
 * wheel starts in GameOverReliveProbability, is then advanced once per call by
 * ReliveProbabilityFuc or ReliveProbabilityFucByTimer, and ends through IsGetReward, which either
 * revives the player or opens the continue panel. A lottery roll stores its reward name and price,
 * and GetMoneyORLockedBallSkin later applies them to the shop data and saves.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using System.Collections;
using Random = UnityEngine.Random;
using UnityEngine.Events;

public partial class UIManager : MonoBehaviour
{
    #region 游戏界面

    /// <summary>
    /// Sets the bomb button, heart image and challenge counter for the current mode. SELECT_GO
    /// leaves the HUD exactly as it was, and any mode not listed throws.
    /// </summary>
    public void ChangeAndUpdateGamePanelUIShow()
    {
        switch (TipManager.GameManager.gMode)
        {
            case GameMode.Nomal:
                //炸弹
                Bomb.gameObject.SetActive(false);
                //爱心
                GamePanel.transform.Find("HP").GetComponent<Image>().color =  new Color(255, 255, 255, 255);
                GamePanel.transform.Find("HP/hp_logo").gameObject.SetActive(true);
                GamePanel.transform.Find("HP/ChallangeCount").gameObject.SetActive(false);
                TipManager.BallManager.isOpen = true;
                break;
            case GameMode.Challange:
                //炸弹
                Bomb.gameObject.SetActive(true);
                TipManager.BallManager.isOpen = true;
                //爱心
                GamePanel.transform.Find("HP").GetComponent<Image>().color = new Color(255, 255, 255, 255);
                GamePanel.transform.Find("HP/hp_logo").gameObject.SetActive(true);
                GamePanel.transform.Find("HP/ChallangeCount").gameObject.SetActive(false);

                break;
            case GameMode.BAT:
                //炸弹
                Bomb.gameObject.SetActive(false);
                TipManager.BallManager.isOpen = true;
                //爱心
                GamePanel.transform.Find("HP").GetComponent<Image>().color = new Color(255, 255, 255, 0);
                GamePanel.transform.Find("HP/hp_logo").gameObject.SetActive(false);
                GamePanel.transform.Find("HP/ChallangeCount").gameObject.SetActive(true);
                break;
            case GameMode.SIX_LOCK:
                //炸弹
                Bomb.gameObject.SetActive(true);
                TipManager.BallManager.isOpen = true;
                //爱心
                GamePanel.transform.Find("HP").GetComponent<Image>().color = new Color(255, 255, 255, 255);
                GamePanel.transform.Find("HP/hp_logo").gameObject.SetActive(true);
                GamePanel.transform.Find("HP/ChallangeCount").gameObject.SetActive(false);
                break;
           case GameMode.SELECT_GO:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }


    //继续时点击
    public void ExitContinuePanel()
    {
        // Does nothing until OpenClickSkip has set isShowClickSkip.
        if (isShowClickSkip)
        {
            if (TipManager.GameManager.audioType == AudioType.Nomal)
            {
                TipManager.SoundManager.PlayAudioByName("Clik");
            }
            // An interstitial is shown only when neither no-ads flag is set. The ad-free branch
            // sets Time.timeScale back to 1 here itself.
            if (PlayerPrefs.GetInt("NOADS") == 0 && PlayerPrefs.GetInt("VIPNOADS") == 0)
            {
                LookVedioInsertAds();
            }
            else
            {
                Time.timeScale = 1;
                Analytics.Instance.Send("Ads_02:No_Ads");
            }
            IsStartDeadImage = false;
            TipManager.ShaderManager.CloseShaderBlack();
            OnClikEndBtn();
        }
    }


    #endregion

 

    #region 开始界面事件

    public void OpenClickSkip()
    {
        isShowClickSkip = true;
    }
    /// <summary>
    /// 主界面点击开始页面处理
    /// </summary>
    public void OnClikMainPanel_PlayBtn()
    {
        Analytics.Instance.Send("Button_2:Start");
        // The mode is fixed to SIX_LOCK here, so the SIX_LOCK check at the end of this method
        // always passes.
        TipManager.GameManager.gMode = GameMode.SIX_LOCK;

        // HashKey moves from 0 to 1 only once, and never while isCloseData is set.
        if (PlayerPrefs.GetInt("HashKey") == 0 && !TipManager.GameManager.isCloseData)
        {
            PlayerPrefs.SetInt("HashKey", 1);
        }

        RewardUI.SetActive(false);
        updateLevelText();
        TipManager.ShaderManager.CloseShaderBlack();
        // Two transitions are queued: target 13 runs at once and target 7 runs after half a
        // second.
        StartCoroutine(BackTOMain(0f, 13));
        TipManager.UIManager.isEnterGamePanel = true;
        PlayerPrefs.SetInt("count_evn", 0);
        isFastStartGameMode = true;
        TipManager.GameManager.SAVE_JSON();
        AphlaChange();
        StartCoroutine(BackTOMain(0.5f, 7));
        // The bomb object is switched off, given unit scale and zero local position, then switched
        // on again, so it reappears at its origin.
        bombtransfrom.gameObject.SetActive(false);
        bombtransfrom.gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        bombtransfrom.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
        bombtransfrom.gameObject.SetActive(true);
        Double_Btn.transform.gameObject.SetActive(false);
        //开始游戏后播放引导新手滑动到第一个位置
        if (TipManager.GameManager.gMode == GameMode.SIX_LOCK)
        {
            StartCoroutine(WaitDoTweenAnim(1));
        }
    }




    /// <summary>
    /// 显示新手界面上
    /// </summary>
    private void StartForFirst()
    {
        // Differs from the play button in three ways: it uses AphlaChange2, it runs target 7 with
        // no delay, and it clears isShowBombHint1 when isCloseData is set.
        AphlaChange2();
        StartCoroutine(BackTOMain(0f, 7));
        TipManager.GameManager.gMode = GameMode.SIX_LOCK;
        if (PlayerPrefs.GetInt("HashKey") == 0 && !TipManager.GameManager.isCloseData)
        {
            PlayerPrefs.SetInt("HashKey", 1);
        }
        if (TipManager.GameManager.isCloseData)
        {
            PlayerPrefs.SetInt("isShowBombHint1", 0);
        }

        RewardUI.SetActive(false);
        updateLevelText();
        StartCoroutine(BackTOMain(0f, 13));
        TipManager.UIManager.isEnterGamePanel = true;
        PlayerPrefs.SetInt("count_evn", 0);
        isFastStartGameMode = true;
        TipManager.GameManager.SAVE_JSON();
        bombtransfrom.gameObject.SetActive(false);
        bombtransfrom.gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        bombtransfrom.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
        bombtransfrom.gameObject.SetActive(true);
        Double_Btn.transform.gameObject.SetActive(false);

        //开始游戏后播放引导新手滑动到第一个位置
        if (TipManager.GameManager.gMode == GameMode.SIX_LOCK)
        {
            StartCoroutine(WaitDoTweenAnim(1));
        }
    }


    /// <summary>
    /// A shorter start path. It leaves HashKey and RewardUI alone and runs both transitions, 13 and
    /// 7, with no delay.
    /// </summary>
    public void StartPlayFuc()
    {
        Analytics.Instance.Send("Button_2:Start");
        TipManager.GameManager.gMode = GameMode.SIX_LOCK;

        updateLevelText();
        TipManager.ShaderManager.CloseShaderBlack();
        StartCoroutine(BackTOMain(0f, 13));
        TipManager.UIManager.isEnterGamePanel = true;
        PlayerPrefs.SetInt("count_evn", 0);
        isFastStartGameMode = true;
        TipManager.GameManager.SAVE_JSON();
        StartCoroutine(BackTOMain(0, 7));
        bombtransfrom.gameObject.SetActive(false);
        bombtransfrom.gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        bombtransfrom.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
        bombtransfrom.gameObject.SetActive(true);
        Double_Btn.transform.gameObject.SetActive(false);
        //开始游戏后播放引导新手滑动到第一个位置
        if (TipManager.GameManager.gMode == GameMode.SIX_LOCK)
        {
            StartCoroutine(WaitDoTweenAnim(1));
        }
    }

    #endregion

    #region 商店VIP界面

    private void ShopVIPButtonOnclick()
    {
        // The VIP window cannot be opened while the guide is driving the shop.
        if (IsGuidePanelClick)
        {
            return;
        }
        // Each window has an occlusion layer animated with it. DORestart plays both forward to
        // open them, and DOPlayBackwards in the matching exit handlers rewinds both to close them.
        VIPWindow.GetComponent<DOTweenAnimation>().DORestart();
        VIPWindowOcclusion.GetComponent<DOTweenAnimation>().DORestart();
    }

    private void OnclickVIPWindowExitButton()
    {
        VIPWindow.GetComponent<DOTweenAnimation>().DOPlayBackwards();
        VIPWindowOcclusion.GetComponent<DOTweenAnimation>().DOPlayBackwards();
    }

    private void OnclickVIPWindowTermsButton()
    {
        TermsWindow.GetComponent<DOTweenAnimation>().DORestart();
        TermsWindowOcclusion.GetComponent<DOTweenAnimation>().DORestart();
    }

    private void OnclickVIPWindowDetailedButton()
    {
        DetailedWindow.GetComponent<DOTweenAnimation>().DORestart();
        DetailedWindowOcclusion.GetComponent<DOTweenAnimation>().DORestart();
    }

    private void OnclickTermsWindowGoOnButton()
    {
        TermsWindow.GetComponent<DOTweenAnimation>().DOPlayBackwards();
        TermsWindowOcclusion.GetComponent<DOTweenAnimation>().DOPlayBackwards();
    }

    private void OnclickDetailedWindowGoOnButton()
    {
        DetailedWindow.GetComponent<DOTweenAnimation>().DOPlayBackwards();
        DetailedWindowOcclusion.GetComponent<DOTweenAnimation>().DOPlayBackwards();
    }

    private void LastLevelHintWindowExitButtonOnclick()
    {
        LastLevelHintWindow.GetComponent<DOTweenAnimation>().DOPlayBackwards();
        // Rewinds the hint window, then returns through transition 20 after the half-second
        // rewind.
        StartCoroutine(BackTOMain(0.5f, 20));
    }
    /// <summary>
    /// 商店回退按钮处理，主要是区分
    /// 反回商店的地方
    /// </summary>
    public void OnClikExit_Shop()
    {
        endPanel3TimesBtnAnim();
        Analytics.Instance.Send("Button_2:Shop_Back");
        // The return path is chosen from the flag set by whichever button opened the shop. Guide
        // is checked first, then the gold button, then the main panel, and anything else, such as
        // the end panel, falls through to target 5. On the guide path, nothing happens unless
        // IsGuideClickHP is set.
        if (IsGuidePanelClick)
        {
            if (!IsGuideClickHP)
            {
                return;
            }
            StartCoroutine(WaitForTime(4, 0.5f));
        }
        else if (isGlodClickShop)
        {
            StartCoroutine(BackTOMain(0.5f, 4));
        }
        else if (isMainPanelClick)
        {
            StartCoroutine(BackTOMain(0.5f, 6));
        }
        else
        {
            StartCoroutine(BackTOMain(0.5f, 5));
        }
        AphlaChange();
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik");
        }
    }

    //金币按钮点击商店按键
    private void GlodButtonClickShop()
    {
        // Opening is refused in three cases: the shop is already showing, GuideOne is still 0, or
        // the game panel is up during the first game.
        if (Shop.activeSelf)
        {
            return;
        }
        if (PlayerPrefs.GetInt("GuideOne") == 0)
        {
            return;
        }
        if (MainPanel.activeSelf)
        {
            Analytics.Instance.Send("Button_2:Coin");
        }
        if (GamePanel.activeSelf)
        {
            if (TipManager.GameManager.isFirstEnterGame)
            {
                return;
            }
            Analytics.Instance.Send("Button_2:Game_Coin");
        }
        if (EndPanel.activeSelf)
        {
            Analytics.Instance.Send("Button_2:End_Coin");
        }
        // Unlike the other routes, this one opens the shop directly, with no delayed transition.
        // It sets isGlodClickShop but leaves isMainPanelClick unchanged, which is harmless because
        // OnClikExit_Shop tests isGlodClickShop first.
        IsGuidePanelClick = false;
        ShopProp.GetComponent<DOTweenAnimation>().DORestart();
        ShopBGProp.GetComponent<DOTweenAnimation>().DORestart();
        ShopTopUp.GetComponent<DOTweenAnimation>().DORestart();
        ShopBGTopUp.GetComponent<DOTweenAnimation>().DORestart();
        ShopRestoreBuyButton.GetComponent<DOTweenAnimation>().DORestart();
        TipManager.ShopManager.InitShop();
        isGlodClickShop = true;
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik");
        }

        BackMusic.SetActive(false);
        Shop.SetActive(true);
    }

    public void OnClikShopBtn()
    {
        Analytics.Instance.Send("Button_2:Shop");
        // Marks the main-panel route and clears the other two flags, so the exit returns through
        // target 6.
        isMainPanelClick = true;
        IsGuidePanelClick = false;
        isGlodClickShop = false;
        TipManager.ShopManager.InitShop();
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik");
        }
        AphlaChange();

        // Target 2 of MainTOButtonClick plays the shop animations and hides the main panel after
        // 0.5 seconds.
        StartCoroutine(MainTOButtonClick(0.5f, 2));
    }


    private void endPanelOnClickShopBtn()
    {
        Analytics.Instance.Send("Button_2:End_Shop");
        Analytics.Instance.Send("Ads_02:Shop");
        BackMusic.SetActive(false);
        // Clearing all three route flags makes OnClikExit_Shop take its final branch, target 5.
        IsGuidePanelClick = false;
        isMainPanelClick = false;
        isGlodClickShop = false;
        TipManager.ShopManager.InitShop();
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik");
        }
        AphlaChange();
        StartCoroutine(BackTOMain(0.5f, 10));
    }


    private void GuidePanelClickShopBtn()
    {
        Analytics.Instance.Send("Button_2:End_Shop");
        Analytics.Instance.Send("Ads_02:Shop");
        BackMusic.SetActive(false);
        // Marks the guide route. The shop's exit then depends on IsGuideClickHP, and a second
        // timed step (5) follows the transition.
        IsGuidePanelClick = true;
        isMainPanelClick = false;
        isGlodClickShop = false;
        TipManager.ShopManager.InitShop();
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik");
        }
        AphlaChangeForGuide();
        StartCoroutine(BackTOMain(0.5f, 10));
        StartCoroutine(WaitForTime(5, 0.5f));
    }


    #endregion

    #region 总档线

    public void GameOverReliveProbability()
    {
        // The gold button stays disabled while the wheel is up and is enabled again in whichever
        // branch ends the spin.
        GoldButton.interactable = false;
        ReliveProbabilityPanel.SetActive(true);
        IsStartRewardProbability = true;
        IsEndRewardProbability = false;
        float fillRatio;
        // InitReliveProbability is read as a percentage and divided by 100, so 50 gives a fill of
        // 0.5.
        fillRatio = TipManager.GameManager.LOAD.InitReliveProbability / 100f;
        ReliveProbabilityImage.fillAmount = fillRatio;
        ReliveProbabilityText.text = TipManager.GameManager.LOAD.InitReliveProbability.ToString() + "%";
        // The spin state is reset here, but ReliveProbabilityRotateSpeed is not; it relies on the
        // previous spin's end having set it to 0.
        isReliveProbability = true;
        drawTime = 0;
        isDownProbability = false;
        downSpeed = 4.5f;
        waitToShow = 2;
        // The direction marker is turned by half of the fill angle, so a fill of 0.5 turns it 90
        // degrees.
        ReliveProbabilityDirectionPosImage.transform.Rotate(new Vector3(0, 0, 0), fillRatio * 180);
        // The first spin-up phase of ReliveProbabilityFucByTimer lasts between 2 and 2.8
        // seconds, because the timer drains at half of real time.
        ReliveProbabilityTimer = Random.Range(1f, 1.4f);
    }



    private void OnClickToStop()
    {
        // A tap during the spin-up pushes the speed to 240, which ReliveProbabilityFuc treats as
        // the start of braking on its next call. A tap while already braking only shortens the
        // wait before the result.
        if (isDownProbability == false)
        {
            ReliveProbabilityRotateSpeed = 240f;//加速
        }
        waitToShow = 0.5f;//加速后显示结果等待时间缩短
    }

    private void ReliveProbabilityFuc()
    {
        if (isReliveProbability)
        {
            // Tap-driven spin. Until braking starts, the speed grows by 2 per call, so from 0 it
            // reaches 240 by itself after 120 calls, even without a tap.
            drawTime += Time.deltaTime * 0.5f;
            if (ReliveProbabilityRotateSpeed >= 240f)
            {
                isDownProbability = true;
            }
            if (isDownProbability)
            {
                // The deceleration itself shrinks each call. From 240 with downSpeed 4.5, the
                // first call takes off 4.48 and the next 4.46. The total removed after n calls is
                // about 4.5n - 0.01n², so the speed reaches 0 after roughly 62 calls.
                downSpeed -= 0.02f;
                ReliveProbabilityRotateSpeed -= downSpeed;
                if (ReliveProbabilityRotateSpeed < 0)
                {
                    ReliveProbabilityRotateSpeed = 0;
                }

                // Once the speed is at or below the minimum, the result waits waitToShow seconds
                // of game time: 2 normally, or 0.5 after a tap.
                if (ReliveProbabilityRotateSpeed <= ReliveProbabilityRotateMinSpeed)
                {
                    ReliveProbabilityWaitTimer += Time.deltaTime;
                    if (ReliveProbabilityWaitTimer >= waitToShow)
                    {
                        // A win flies the star to the HP icon and revives the player. A loss
                        // closes the wheel, re-enables the buttons and opens the continue panel
                        // with isRelive set.
                        if (IsGetReward())
                        {
                            ReliveProbabilityStarImage.SetActive(true);
                            ReliveProbabilityStarImage.transform.GetComponent<DOTweenAnimation>().DORestart();
                            StartCoroutine(GetRewardAni());
                        }
                        else
                        {
                            ReliveProbabilityPanel.SetActive(false);
                            PauseBtn.interactable = true;
                            GoldButton.interactable = true;
                            IsStartRewardProbability = false;
                            IsEndRewardProbability = true;
                            IsStartDeadImage = true;
                            ContineGamePanel.SetActive(true);
                            ContinueBack.GetComponent<DOTweenAnimation>().DORestart();
                            isRelive = true;
                            IsHaveLookVedioRelive = false;

                        }

                        // These resets end the spin so later calls do nothing, and they leave the
                        // speed at 0 for the next GameOverReliveProbability.
                        isReliveProbability = false;
                        IsHaveRelive = false;
                        ReliveProbabilityRotateSpeed = 0;
                        ReliveProbabilityWaitTimer = 0;
                    }


                }

            }
            else
            {
                ReliveProbabilityRotateSpeed += 2f;
            }

            // The arrow turns by speed × deltaTime × 10 degrees about z, so at speed 240 and 60
            // fps it moves about 40 degrees per frame.
            ReliveProbabilityArrowImage.transform.Rotate(new Vector3(0, 0, 1), ReliveProbabilityRotateSpeed * Time.deltaTime * 10);//确定箭头方向
        }
    }

    private void ReliveProbabilityFucByTimer()
    {
        if (isReliveProbability)
        {
            // Timer-driven spin. While the timer is positive, the speed climbs by 1 per call up to
            // the maximum. After that it falls by 2 per call down to the minimum, then waits a
            // fixed 2 seconds before judging the result.
            if (ReliveProbabilityTimer > 0)
            {
                ReliveProbabilityTimer -= Time.deltaTime * 0.5f;

                if (ReliveProbabilityRotateSpeed < ReliveProbabilityRotateMaxSpeed)
                {
                    ReliveProbabilityRotateSpeed += 1.0f;
                    ReliveProbabilityArrowImage.transform.Rotate(new Vector3(0, 0, 1), ReliveProbabilityRotateSpeed * Time.deltaTime * 10);//确定箭头方向
                }
            }
            else
            {
                if (ReliveProbabilityRotateSpeed > ReliveProbabilityRotateMinSpeed)
                {
                    ReliveProbabilityRotateSpeed -= 2.0f;
                    ReliveProbabilityArrowImage.transform.Rotate(new Vector3(0, 0, 1), ReliveProbabilityRotateSpeed * Time.deltaTime * 10);//确定箭头方向
                }
                else
                {
                    ReliveProbabilityWaitTimer += Time.deltaTime;
                    if (ReliveProbabilityWaitTimer >= 2)
                    {
                        if (IsGetReward())
                        {
                            ReliveProbabilityStarImage.SetActive(true);
                            ReliveProbabilityStarImage.transform.GetComponent<DOTweenAnimation>().DORestart();
                            StartCoroutine(GetRewardAni());
                        }
                        else
                        {
                            ReliveProbabilityPanel.SetActive(false);
                            PauseBtn.interactable = true;
                            GoldButton.interactable = true;
                            IsStartRewardProbability = false;
                            IsEndRewardProbability = true;
                            IsStartDeadImage = true;
                            ContineGamePanel.SetActive(true);
                            ContinueBack.GetComponent<DOTweenAnimation>().DORestart();
                            isRelive = true;
                            IsHaveLookVedioRelive = false;

                        }

                        isReliveProbability = false;
                        IsHaveRelive = false;
                        ReliveProbabilityRotateSpeed = 0;
                        ReliveProbabilityWaitTimer = 0;
                    }
                }
            }
        }
    }



    bool IsGetReward()
    {
        // The result compares two directions: the start direction, from the marker to the wheel's
        // centre, and the arrow direction. The arrow wins when its clockwise angle from the start
        // is within the filled arc. For example, a fill of 0.5 gives a maxAngle of 180, so an
        // arrow 90 degrees clockwise wins and one 270 degrees away loses.
        Vector3 arrowDirection = ReliveProbabilityArrowImage.transform.position - ReliveProbabilityArrowDirectionImage.transform.position;
        Vector3 startDirection = ReliveProbabilityImage.transform.position - ReliveProbabilityDirectionPosImage.transform.position;
        float maxAngle = ReliveProbabilityImage.fillAmount * 360;
        float angle = GetAngle(startDirection, arrowDirection);
        if (angle <= maxAngle)
        {
            return true;
        }
        else
        {
            return false;
        }
    }




    float GetAngle(Vector3 from, Vector3 to)
    {
        // Vector3.Angle only returns values from 0 to 180, so the sign of the cross product's z
        // picks the side. From (1,0,0), the vector (0,-1,0) gives z = -1 and returns 90, while
        // (0,1,0) gives z = +1 and returns 270. The result is a clockwise angle in the 0–360
        // range, viewed with y up.
        if (Vector3.Cross(from, to).z > 0)
        {
            return 360 - Vector3.Angle(from, to);
        }
        else
        {
            return Vector3.Angle(from, to);
        }
    }

    IEnumerator GetRewardAni()
    {
        // The star starts its 1.2-second flight 0.5 seconds after the call, so the panel closes
        // and ContineGame runs about 1.7 seconds in.
        yield return new WaitForSeconds(0.5f);
        ReliveProbabilityStarImage.transform.DOMove(Hp.transform.position, 1.2f).SetEase(Ease.OutBack).OnComplete(delegate
        {
            Hp.transform.Find("eff").gameObject.SetActive(true);
            // All cleanup happens only when the tween completes. The star is hidden, moved back to
            // its local origin and its pop animation rewound, so the next win starts from the same
            // state.
            StartCoroutine(WaitForEffect(0.5f, true));
            IsStartRewardProbability = false;
            IsEndRewardProbability = true;
            ReliveProbabilityPanel.SetActive(false);
            PauseBtn.interactable = true;
            GoldButton.interactable = true;
            ReliveProbabilityStarImage.SetActive(false);
            ReliveProbabilityStarImage.transform.localPosition = Vector3.zero;
            ReliveProbabilityStarImage.transform.GetComponent<DOTweenAnimation>().DOPlayBackwards();

            TipManager.GameManager.ContineGame();
        });
        // The sound plays 1.3 seconds in, while the star is still in flight.
        yield return new WaitForSeconds(0.8f);
        TipManager.SoundManager.PlayAudioByName("star01");
    }

    #endregion

    #region 球界面
    private void ballSkinShopClick()
    {
        Analytics.Instance.Send("Button_2:ThemeShop");
        // The banner is removed only when AdsState is 0 and both no-ads flags are 0.
        if (PlayerPrefs.GetInt("AdsState") == 0&& PlayerPrefs.GetInt("VIPNOADS") == 0
                && PlayerPrefs.GetInt("NOADS") == 0)
            {
                TallaFen.Tools.IAP.IxlatorIAPSDK.removeBanner();
              }
        BallSkinShopPanelLotteryButton.interactable = true;
        // Starts one shake right away, and the two flags let RandomLotteryDefaultAnimation
        // schedule the following ones.
        LotteryOpenDefaultAnimation();
        isNeedStartLotteryAnimation = true;
        isNeedRandomLotteryTimer = true;
        isMainPanelClick = true;
        TipManager.ShopManager.InitShop();
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik");
        }
        AphlaChange();
        StartCoroutine(MainTOButtonClick(0.5f, 0));
    }

    /// <summary>
    /// 通用按钮动画
    /// </summary>
    /// <param name="target"> 0 球界面   1第六关回退到首页  2 商店  3 暂停</param>
    IEnumerator MainTOButtonClick(float time, int target)
    {
        yield return new WaitForSeconds(time);
        // There is no default case, so any other target does nothing after the wait. Target 3 is
        // the only one that leaves MainPanel active.
        switch (target)
        {
            case 0://皮肤商店
                BallSkinShopBG.GetComponent<DOTweenAnimation>().DORestart();
                BallSkinShopSkinList.GetComponent<DOTweenAnimation>().DORestart();
                BallSkinShopLottery.GetComponent<DOTweenAnimation>().DORestart();
                BallSkinShopPanelLotteryButton.GetComponent<DOTweenAnimation>().DORestart();
                MainPanel.SetActive(false);
                isMainPanelActive = false;
                BallSkinShop.SetActive(true);
                break;
            case 1://第六关回退
                SixLevelPanel.transform.Find("BG").GetComponent<DOTweenAnimation>().DORestart();
                SixLevelPanel.transform.Find("MAP/BG_1/ViewPoint/SIX").GetComponent<DOTweenAnimation>().DORestart();
                MainPanel.SetActive(false);
                isMainPanelActive = false;
                SixLevelPanel.SetActive(true);
                break;
            case 2://商店
                ShopProp.GetComponent<DOTweenAnimation>().DORestart();
                ShopBGProp.GetComponent<DOTweenAnimation>().DORestart();
                ShopTopUp.GetComponent<DOTweenAnimation>().DORestart();
                ShopBGTopUp.GetComponent<DOTweenAnimation>().DORestart();
                ShopRestoreBuyButton.GetComponent<DOTweenAnimation>().DORestart();
                MainPanel.SetActive(false);
                isMainPanelActive = false;
                Shop.SetActive(true);
                break;
            case 3: //暂停按钮界面
                Pause_1.SetActive(true);
                Pause_1.transform.GetComponent<DOTweenAnimation>().DORestart();
                //关闭暂停
                PauseBtn.transform.GetComponent<Button>().interactable = false;
                Pause_Continue_Btn_Anim.DORestart();
                Pause_Restart_Btn_Anim.DORestart();
                Pause_Return_Btn_Anim.DORestart();
                Pause_1.transform.Find("BG").GetComponent<DOTweenAnimation>().DORestart();
                break;
        }
    }
    private void endPanelBallSkinShopClick()
    {
        Analytics.Instance.Send("Button_2:End_ThemeShop");
        Analytics.Instance.Send("Ads_02:ThemeShop");
        if (PlayerPrefs.GetInt("AdsState") == 0&& PlayerPrefs.GetInt("VIPNOADS") == 0
                && PlayerPrefs.GetInt("NOADS") == 0)
            {
                TallaFen.Tools.IAP.IxlatorIAPSDK.removeBanner();
              }
        BackMusic.SetActive(false);
        // Clears isMainPanelClick, so whatever reads it treats this as the end-panel route. The
        // shop itself opens through transition 9.
        isMainPanelClick = false;
        BallSkinShopPanelLotteryButton.interactable = true;
        isNeedStartLotteryAnimation = true;
        isNeedRandomLotteryTimer = true;
        TipManager.ShopManager.InitShop();
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik");
        }
        AphlaChange();
        StartCoroutine(BackTOMain(0.5f, 9));
    }

    private void RandomLotteryDefaultAnimation()
    {
        if (isNeedStartLotteryAnimation)
        {
            // Each cycle draws a fresh delay of 8.4 to 12.4 seconds, counts it down in game time,
            // replays the shake, and then asks for a new delay. Nothing happens after
            // LotteryCloseDefaultAnimatiom clears isNeedStartLotteryAnimation.
            if (isNeedRandomLotteryTimer)
            {
                randomLotteryTimer = Random.Range(8.4f, 12.4f);
                isNeedRandomLotteryTimer = false;
            }
            else
            {
                LotteryPlayAnimationTimer += Time.deltaTime;
                if (LotteryPlayAnimationTimer >= randomLotteryTimer)
                {
                    LotteryOpenDefaultAnimation();
                    LotteryPlayAnimationTimer = 0;
                    isNeedRandomLotteryTimer = true;
                }
            }
        }
    }


    /// <summary>
    /// 打开球界面随时抖动动画
    /// </summary>
    private void LotteryOpenDefaultAnimation()
    {
        // Any running tween on the object is paused first. The shake lasts 0.5 seconds with 6
        // degrees of z strength, 10 vibrations and fade-out, and it is looped 10 times as a yoyo,
        // so about 5 seconds in all.
        LotteryObj.transform.DOPause();
        LotteryObj.transform.DOShakeRotation(0.5f, new Vector3(0, 0, 6), 10, 90, true).SetLoops(10, LoopType.Yoyo).SetEase(Ease.OutQuad);
    }
    private void LotteryCloseDefaultAnimatiom()
    {
        LotteryObj.transform.DOPause();
        isNeedStartLotteryAnimation = false;
        isNeedRandomLotteryTimer = false;
        // Resets the tilt that a paused shake may have left behind.
        LotteryObj.transform.localEulerAngles = Vector3.zero;
    }

    private void BallSkinShopPanelLotteryFuc()
    {

        // A VIP player with lottery draws left rolls straight away. Everyone else goes through the
        // video button handler.
        if (IsVIPPlayer && GetBallSkinCount > 0)
        {
            BallSkinShopPanelLotteryButtonOnClick();
        }
        else
        {
            OnClickBallSkinPanelLookVedioButton();
        }
    }

    private void BallSkinShopPanelLotteryButtonOnClick()
    {
        Analytics.Instance.Send("Button_2:ThemeShop_Lottery");
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik");
        }
        // Stops the idle shake and locks the lottery and exit buttons while the draw animation
        // plays.
        LotteryCloseDefaultAnimatiom();
        animator.SetBool("IsPlay", true);
        BallSkinShopPanelLotteryButton.interactable = false;
        BallSkinPanelExitBtn.interactable = false;
        // Random.Range on ints excludes the upper bound, so roll runs from 0 to 9. Rolls 0–6, a
        // 70% chance, pick from the 300 tier; 7–8, 20%, from the 400 tier with indices 0–7; and 9,
        // 10%, from the 500 tier with indices 0–8. Only the name, sprite and price are stored
        // here.
        int roll = Random.Range(0, 10);
        if (roll <= 6)
        {
            int index = Random.Range(0, 5);//6个球中取五个
            tempRewardObj = BallSkin600Array[index];
            RewardPanelBallSkinImage.sprite = tempRewardObj.transform.GetChild(1).GetComponent<Image>().sprite;
            RewardObjName = tempRewardObj.name;
            GetPrice = 300;
        }
        if (6 < roll && roll <= 8)
        {
            int index = Random.Range(0, 8);
            tempRewardObj = BallSkin800Array[index];
            RewardPanelBallSkinImage.sprite = tempRewardObj.transform.GetChild(1).GetComponent<Image>().sprite;
            RewardObjName = tempRewardObj.name;
            GetPrice = 400;
        }
        if (roll == 9)
        {
            int index = Random.Range(0, 9);
            tempRewardObj = BallSkin1000Array[index];
            RewardPanelBallSkinImage.sprite = tempRewardObj.transform.GetChild(1).GetComponent<Image>().sprite;
            RewardObjName = tempRewardObj.name;
            GetPrice = 500;
        }


    }
    //抽到解锁的球 换成钱
    public void GetMoneyORLockedBallSkin()
    {
        animator.SetBool("IsPlay", false);
        RewardPanel.SetActive(true);
        RewardPanel.GetComponent<DOTweenAnimation>().DORestart();
        // The search starts at index 1, so entry 0 is never matched. An unset reward name falls
        // back to a fixed skin name.
        for (int i = 1; i < TipManager.GameManager.SHOP.goodList.Count; i++)
        {

            if (RewardObjName == null)
            {
                RewardObjName = "Bolls_02";
            }

            if (TipManager.GameManager.SHOP.goodList[i].Name == RewardObjName)
            {
                // For a matching entry whose isLock is already true, GetPrice is added to the
                // coins and the coin fly effect plays. Otherwise isLock is set to true, so drawing
                // the same skin again pays out coins.
                if (TipManager.GameManager.SHOP.goodList[i].isLock)
                {
                    TipManager.GameManager.Coin += GetPrice;
                    CoinFlyTweer._instance.FlyCoinFunc(GetPrice, RewardPanelBallSkinImage.transform, false);
                }
                else
                {
                    TipManager.GameManager.SHOP.goodList[i].isLock = true;
                }
            }
        }
        // Saves whether coins or the skin flag changed.
        TipManager.GameManager.SAVE_JSON();
    }
    #endregion
}
