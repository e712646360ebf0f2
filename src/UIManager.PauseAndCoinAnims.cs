/*
 * Drives the UI manager's pause menu, tutorial buttons, end-of-round coin and score count-ups,
 * level progress bars and the rewarded-video continue flow. Button handlers reset ball, touch and
 * game-state flags on the managers reached through TipManager, run a fade on alphaAnim, and
 * schedule panel changes through coroutines. WaitIEThred is a delayed dispatcher keyed by an
 * integer type, and StartAnim is its public entry. UpdateUiInfo is the refresh switch that either
 * writes text directly or starts the Anim and CoinAnim count-up coroutines. The slider methods
 * step fillAmount by Time.deltaTime on each call, so they advance at a steady pace only when
 * called once per frame.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using System;

public partial class UIManager : MonoBehaviour
{
    private void OnClikPause_ContinueBtn()
    {
        Analytics.Instance.Send("Button_2:Stop_Continue");
        // This handler starts two BackTOMain coroutines, each with a 0.5 s delay: one with type
        // code 14 and one with 15.
        StartCoroutine(BackTOMain(0.5f, 14));
        GoldButton.interactable = true;
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik", 1.0f);
        }
        // Unity's Vector3 == is an approximate comparison, so a ball that is almost still also
        // counts as stopped here. A stopped ball clears isDragEnd, and any motion sets it.
        if (TipManager.BallManager.Ball.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
        {
            TipManager.TouchManager.isDragEnd = false;
        }
        else
        {
            TipManager.TouchManager.isDragEnd = true;
        }
        PauseBtn.transform.GetComponent<Button>().interactable = true;
        AphlaChange();
        StartCoroutine(BackTOMain(0.5f, 15));
        // Time.timeScale is reset last. The coroutines started above wait with WaitForSeconds,
        // which uses scaled time, so they could not finish while the pause kept the scale at 0.
        Time.timeScale = 1;
    }

    /// <summary>
    /// Restart clears the ball's force, movement and trigger flags, hides the ball, the death hint
    /// and the reward grade, and marks IsClickRestartControllerHP. It then asks ChallangeModeCon to
    /// run the current six-level group again by passing its own SixId back to it.
    /// </summary>
    public void OnClikPause_RestartGameBtn()
    {
        Analytics.Instance.Send("Button_2:StopC_Restart");
        TipManager.BallManager.IsAddForce = false;
        TipManager.BallManager.IsControllerBallMove = false;
        TipManager.UIManager.DeadHintImageDestory();
        TipManager.BottleManager.IsTriggerBall = false;
        TipManager.BallManager.Ball.SetActive(false);
        GoldButton.interactable = true;
        TipManager.BallManager.isMayTouch = true;
        TipManager.TouchManager.isDragEnd = false;
        TipManager.BallManager.isMove = true;
        PauseBtn.transform.GetComponent<Button>().interactable = true;
        if(TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik", 1.0f);
        }
        AphlaChange();
        StartCoroutine(BackTOMain(0.5f, 16));
        TipManager.UIManager.MadeRewardGrade(RewardType.Hide);
        IsClickRestartControllerHP = true;
        ChallangeModeCon._instance.OnClikSixEvent(ChallangeModeCon._instance.SixId);
        // Replays the ball tween that has id "1" from its start, so the restarted ball shows the
        // same entry animation.
        TipManager.BallManager.Ball.transform.GetComponent<DOTweenAnimation>().DORestartById("1");
        Time.timeScale = 1;
    }

    public void OnClikPause_ReturnMainBtn()
    {
        Analytics.Instance.Send("Button_2:Stop_Back");
        // The first-back event is sent at most once, because the flag is cleared as soon as the
        // event goes out.
        if (TipManager.GameManager.IsFirstEnterGameForGA)
        {
            Analytics.Instance.Send("Process_1:FirstBack:"+ TipManager.GameManager.ID);
            TipManager.GameManager.IsFirstEnterGameForGA = false;
        }
        StartCoroutine(BackTOMain(0.5f, 14));
        GoldButton.interactable = true;
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik", 1.0f);
        }
        if (TipManager.GameManager.isFirstEnterGame)
        {
            BeginnerTutorial._Bind.GudieNewTansk(false);
        }
        TipManager.BallManager.Ball.SetActive(false);
        // Leaving to the main menu zeroes the in-memory fail counter and also writes 0 to the
        // "count_evn" pref, so that count is reset in storage as well.
        TipManager.GameManager.failCountNow = 0;
        TipManager.BallManager.isMayTouch = true;
        isEnterGamePanel = false;
        PlayerPrefs.SetInt("count_evn", 0);
        TipManager.TouchManager.isDragEnd = false;
        isFastStartGameMode = false;
        PauseBtn.transform.GetComponent<Button>().interactable = true;
        TipManager.BallManager.isMove = true;
        // The game state is set to End before the fade and the delayed BackTOMain. Anything that
        // reads CurGameState during the 0.5 s wait therefore already sees the round as over.
        TipManager.GameManager.CurGameState = GameState.End;
        Time.timeScale = 1.0f;
        AphlaChange();
        StartCoroutine(BackTOMain(0.5f, 17));
    }

    // Tutorial 开始游戏按钮监听处理
    private void GuidePanelRestartButtonOnClick()
    {
        // Writing 1 to "GuideOne" is one of the two conditions CoinAnim checks before it shows the
        // end-panel video button.
        PlayerPrefs.SetInt("GuideOne", 1);
        TipManager.BallShadowManager.ShadowObj.SetActive(false);
        TipManager.GameManager.UpdateNewGrade();
        AphlaChange();
        StartCoroutine(WaitForTime(6, 0.5f));
    }

    private void GuidePanelLookVedioButtonOnClick()
    {
        // Flies three times the current keyValue in coins from the video button. For example, a
        // keyValue of 20 flies 60 coins.
        CoinFlyTweer._instance.FlyCoinFunc(keyValue * 3, GuidePanelLookVedioButton.transform, false);
        StartCoroutine(WaitForTime(8, 1.0f));
    }

    /// <summary>
    /// No GameObject is passed, so go stays null in WaitIEThred. Cases 4, 7 and 8 use go, which
    /// means only the other type codes suit this entry point.
    /// </summary>
    public void StartAnim(float t,int type)
    {
        StartCoroutine(WaitIEThred(t,type));
    }


    
    IEnumerator WaitDoTweenAnim(int message)
    {
        // Yielding a zero-second wait still delays the rest of the method to a later frame. After
        // it, message 0 takes the fast entry and any other value starts a normal game.
        yield return new WaitForSeconds(0.0f);
        isMainPanelActive = false;
        if (message == 0)
        {
            TipManager.GameManager.FastGameEnter();
        }
        else
        {
            TipManager.GameManager.StartGame(false);
        }

    }


    //四个方向飞入
    public void DoLocalMove()
    {
        TipManager.SoundManager.PlayAudioByName("Hpb", 1);
        // The HP logo is hidden while the two halves fly in, and resetHp_logoStatu brings it back
        // with a pop-in.
        hp_logo.gameObject.SetActive(false);

        // Each half is given full scale, opaque white and its stored start position before its
        // tween restarts. This way every replay begins from the same state, wherever a previous
        // run stopped.
        leftHp.localScale = new Vector3(1, 1, 1);
        leftHp.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        leftHp.localPosition = hp1Pos;
        
        rightHp.localScale = new Vector3(1, 1, 1);
        rightHp.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        rightHp.localPosition = hp2Pos;
        

        leftHp.GetComponent<DOTweenAnimation>().DORestart();
        rightHp.GetComponent<DOTweenAnimation>().DORestart();
        hp2Root.gameObject.SetActive(true);
    }

    //重置HP_Logo状态
    public void resetHp_logoStatu()
    {

        // Zero scale and a near-instant fade to transparent set the starting state. The 0.2 s
        // scale and fade tweens that follow then make the logo grow in from nothing.
        hp_logo.localScale = new Vector3(0, 0, 0);
        hp_logo.GetComponent<Image>().DOFade(0, 0.01f);
        hp_logo.DOScale(new Vector3(1, 1, 1),0.2f);
        hp_logo.GetComponent<Image>().DOFade(1, 0.2f);
        hp_logo.gameObject.SetActive(true);

    }


    /// <summary>
    /// Pulses the transform to scaleTo with a 0.1 s tween, holds for time seconds, then tweens
    /// back. The coin branch also credits a fifth of keyValue. UpdateUiInfo's Score case uses the
    /// combo branch with time 0.2, scaleFrom 1.5 and scaleTo 0.5.
    /// </summary>
    public IEnumerator ChangeScaleAnim(Transform transform,float time, float scaleFrom, float scaleTo, bool isComb_txt)  //需求变更比例-----5---可以填充5个新钻石
    {
        if (!isComb_txt)
        {
            transform.DOScale(new Vector3(scaleTo, scaleTo, scaleTo), 0.1f).SetEase(Ease.Flash);
            yield return new WaitForSeconds(time);
            transform.DOScale(new Vector3(scaleFrom, scaleFrom, scaleFrom), 0.1f).SetEase(Ease.Flash);
            // Integer division truncates, so a keyValue of 23 credits 4 coins to both the live
            // Coin value and the saved money field, and a keyValue below 5 credits nothing.
            TipManager.GameManager.Coin += (keyValue) / 5;
            TipManager.GameManager.LOAD.money += (keyValue) / 5;
            GamePanel.transform.Find("Coin_Text").GetComponent<Text>().text = TipManager.GameManager.Coin + "";
            Gold_Txt.transform.GetComponent<Text>().text = TipManager.GameManager.Coin + "";
        }
        else
        {
            transform.DOScale(new Vector3(scaleTo, scaleTo, scaleTo), 0.1f).SetEase(Ease.InOutBack);
            yield return new WaitForSeconds(time);
            transform.DOScale(new Vector3(scaleFrom, 1.1f, 1.1f), 0.2f).SetEase(Ease.InOutBack);
        }
        // The save runs after the hold in both branches, so a coin credit is stored only once the
        // pulse has finished its wait.
        TipManager.GameManager.SAVE_JSON();
    }

    IEnumerator WaitIEThred(float time,int type,GameObject go = null)
    {
        yield return new WaitForSeconds(time);
        // Each type code selects one delayed UI transition. Type 5 does nothing, and any code
        // without a case simply ends after the wait.
        switch (type)
        {
            case 0:
                // AddListener does not check for duplicates, so each run with type 0 registers
                // OnClikEndBtn one more time.
                ReturnEndPanelBtn.onClick.AddListener(OnClikEndBtn);
                break;
            case 1:
                // Switches from the game panel to the main panel, replays the main-menu entry
                // tweens and resumes the ball's idle tween. In normal mode the play and map-select
                // tweens are restarted a second time after ReturnMainPanel.
                GamePanel.SetActive(false);
                MainPanel.SetActive(true);
                PlayBtnAnim.DORestart(false);
                SelectMapBtn_Anim.DORestart(false);
                MainPanelOptions.GetComponent<DOTweenAnimation>().DORestart(false);
                BallSkinBtn.GetComponent<DOTweenAnimation>().DORestart(false);
                ShopBtn.GetComponent<DOTweenAnimation>().DORestart(false);
                MainPanel.transform.Find("Logo").GetComponent<DOTweenAnimation>().DORestart(false);
                TipManager.BallManager.Ball.GetComponent<DOTweenAnimation>().DOPlay();
                 TipManager.GameManager.ReturnMainPanel();
                if (TipManager.GameManager.gMode == GameMode.Nomal)
                {
                    PlayBtnAnim.DORestart(false);
                    SelectMapBtn_Anim.DORestart(false);
                }
                TopBtnAnim.DORestart(false);
                Best_Start_Anim.DORestart(false);

                break;
            case 2:
                 UpdateUiInfo(UIState.Grade, 0, string.Empty);
                break;
            case 3:
                GamePanel.SetActive(true);
                EndPanel.GetComponent<DOTweenAnimation>().DOPlayBackwards();
                TipManager.GameManager.StartGame(false);
                 UpdateUiInfo(UIState.Grade, 0, string.Empty);
                break;
            case 4:
                go.SetActive(true);

                ShopProp.GetComponent<DOTweenAnimation>().DORestart(false);
                ShopBGProp.GetComponent<DOTweenAnimation>().DORestart(false);
                ShopTopUp.GetComponent<DOTweenAnimation>().DORestart(false);
                ShopBGTopUp.GetComponent<DOTweenAnimation>().DORestart(false);
                ShopRestoreBuyButton.GetComponent<DOTweenAnimation>().DORestart(false);
                TipManager.ShopManager.Init();
                break;
            case 5:
                break;
            case 6:
                TipManager.BallManager.isMove = true;
                EndPanel.GetComponent<DOTweenAnimation>().DOPlayBackwards();
                // StartAnim queues type 1 on a new coroutine. Even with a zero wait it runs after
                // this case has finished, so the type 1 panel swap and tween restarts follow the
                // mode-specific restarts below.
                StartAnim(0.0f, 1);
                MainPanel.SetActive(true);
                if (TipManager.GameManager.gMode == GameMode.Nomal)
                {
                    PlayBtnAnim.DORestart(false);
                    SelectMapBtn_Anim.DORestart(false);

                }
                else
                {
                    if (TipManager.GameManager.gMode == GameMode.SIX_LOCK)
                    {
                        PlayBtnAnim.DORestart(false);
                        SelectMapBtn_Anim.DORestart(false);
                        MainPanelOptions.GetComponent<DOTweenAnimation>().DORestart(false);
                        BallSkinBtn.GetComponent<DOTweenAnimation>().DORestart(false);
                        ShopBtn.GetComponent<DOTweenAnimation>().DORestart(false);
                        MainPanel.transform.Find("Logo").GetComponent<DOTweenAnimation>().DORestart(false);
                    }
                }
                TopBtnAnim.DORestart(false);
                ShopBtnAnim.DORestart(false);

                break;
            case 7:
                // The coroutine waits time a second time here. For example, a time of 0.3 starts
                // the reverse playback at 0.3 s and hides the object at 0.6 s.
                go.GetComponent<DOTweenAnimation>().DOPlayBackwards();
                yield return new WaitForSeconds(time);
                go.SetActive(false);

                break;
            case 8:
                go.SetActive(true);

                break;
        }
    }

    public void AphlaChange()
    {
        // Fades the overlay to fully opaque in 0.5 s and, when that completes, back to clear in
        // 0.5 s. The 0.5 s delay the handlers pass to BackTOMain matches the moment of full
        // opacity.
        alphaAnim.DOFade(1.0f, 0.5f).OnComplete(()=> { alphaAnim.DOFade(0, 0.5f); });
    }

    public void AphlaChangeForGuide()
    {
        // Same flash as AphlaChange, but the fade-out takes 1 s, so the whole flash lasts 1.5 s.
        alphaAnim.DOFade(1.0f, 0.5f).OnComplete(() => { alphaAnim.DOFade(0, 1.0f); });
    }

    public void AphlaChange2()
    {
        // A shorter flash of 0.35 s in and 0.35 s out.
        alphaAnim.DOFade(1, 0.35f).OnComplete(() => { alphaAnim.DOFade(0, 0.35f); });
    }

    void updateLevelText()
    {
        // Each label shows its slot number plus (SixId - 1) * 6. A SixId of 1 gives 1 to 6, and a
        // SixId of 3 gives 13 to 18.
        levelSliderText1.text = (1 + (ChallangeModeCon._instance.SixId - 1) * 6).ToString();
        levelSliderText2.text = (2 + (ChallangeModeCon._instance.SixId - 1) * 6).ToString();
        levelSliderText3.text = (3 + (ChallangeModeCon._instance.SixId - 1) * 6).ToString();
        levelSliderText4.text = (4 + (ChallangeModeCon._instance.SixId - 1) * 6).ToString();
        levelSliderText5.text = (5 + (ChallangeModeCon._instance.SixId - 1) * 6).ToString();
        levelSliderText6.text = (6 + (ChallangeModeCon._instance.SixId - 1) * 6).ToString();
        // GetInt returns 0 for a missing key too, so the bar is reset to its first-slot fill
        // unless "isNeedRemanberLevel" has been stored as non-zero.
        if(PlayerPrefs.GetInt("isNeedRemanberLevel") == 0)
        {
            levelProcessImage.fillAmount = 0.084f;
        }
    }

    void upadteLevelSlider(float lowFillAmount,float maxFillAmount)
    {
        // The bar moves only while its fill lies in [lowFillAmount, maxFillAmount) and the flag is
        // set. It gains Time.deltaTime per call, so a full sweep takes about a second of frames.
        if (lowFillAmount <= levelProcessImage.fillAmount && levelProcessImage.fillAmount<maxFillAmount && IsNeedUpdateLevelSlider)
        {
            levelProcessImage.fillAmount += Time.deltaTime;
            // An overshoot is clamped and the flag is cleared. For example, a fill of 0.30 with
            // max 0.33 and deltaTime 0.05 reaches 0.35, is set to 0.33, and then stops until the
            // flag is set again.
            if(levelProcessImage.fillAmount >= maxFillAmount)
            {
                IsNeedUpdateLevelSlider = false;
                levelProcessImage.fillAmount = maxFillAmount;
            }
        }
    }

    public void UpdateUiInfo(UIState state,int num, string pe = "")  //更改UI世界
    {
        switch (state)
        {
            case UIState.Bomb://大招量+1
                Bomb_Txt.text = TipManager.GameManager.LOAD.bomb_count.ToString();
                break;
            case UIState.Hp://生命次数+1
                TipManager.EffectManager.PlayEffectByName("Eff_JianTiLi", Hp.transform.GetChild(0).gameObject, false, false);
                Hp_Txt.text = TipManager.GameManager.hp_count.ToString();
                break;
            case UIState.Grade://分数增加
                break;
            case UIState.Score://总分数增加
                StartCoroutine(Anim(num));
                // A combo of one or more pulses the combo text. Otherwise the text is cleared, so
                // no stale multiplier stays on screen.
                if(TipManager.GameManager.comb_count >= 1)
                {
                    StartCoroutine(ChangeScaleAnim(score_comb_txt.transform, 0.2f, 1.5f, 0.5f, true));
                }
                else
                {
                    score_comb_txt.text = string.Empty;
                }
                break;
            case UIState.Reward://获得奖项分数
                break;
            case UIState.None://初始化所有奖项
                Bomb_Txt.text = TipManager.GameManager.LOAD.bomb_count.ToString();
                Hp_Txt.text = TipManager.GameManager.hp_count.ToString();
                Grade_Txt.text = TipManager.GameManager.grade.ToString();

                break;
            case UIState.All:
                Bomb_Txt.text = TipManager.GameManager.LOAD.bomb_count.ToString();
                Hp_Txt.text = TipManager.GameManager.hp_count.ToString();
                Grade_Txt.text = TipManager.GameManager.grade.ToString();
                Gold_Txt.text = TipManager.GameManager.Coin.ToString();
                GamePanel_Coin_txt.text = TipManager.GameManager.Coin.ToString();
                break;
            case UIState.EndScore:

                break;
            case UIState.Money:
                // The coin texts are written right away from the current Coin value, while
                // CoinAnim animates the separate "+n" reward counters.
                StartCoroutine(CoinAnim(num,pe));
                Gold_Txt.text = TipManager.GameManager.Coin +"";
                GamePanel_Coin_txt.text = TipManager.GameManager.Coin + "";
                break;
            case UIState.StartScore:
                // A missing "BestScore" key reads as 0.
                StartPanel_Text.text = PlayerPrefs.GetInt("BestScore").ToString();
                break;
            case UIState.ChallangeCount:
                challangePanel.transform.Find("Hp/Text").GetComponent<Text>().text = "X" + TipManager.GameManager.ChallangeCount;
                break;
            case UIState.Comb_Count:
                if (TipManager.GameManager.comb_count == 0)
                {
                    score_comb_txt.text = string.Empty;
                }else
                {
                    score_comb_txt.text = "X" + TipManager.GameManager.comb_count;
                }
                break;
            case UIState.ID:
                // Levels are numbered 12 per map. For example, map 2 with grade 5 gives ID (2 - 1)
                // * 12 + 5 = 17.
                TipManager.GameManager.ID = ((TipManager.GameManager.Map - 1) * 12) + TipManager.GameManager.grade;
                GamePanel.transform.Find("grade/Text").GetComponent<Text>().text = TipManager.GameManager.ID.ToString();
                break;
        }
    }

    IEnumerator CoinAnim(int num, string typ)
    {
        // Bomb and hp rewards skip the coin fly. For the other types, a non-zero num only decides
        // whether the fly runs, because the fly itself uses keyValue.
        if (!typ.Equals("bomb") && !typ.Equals("hp"))
        {
            if (num != 0)
            {
                StartCoroutine(NomalCoinGet(keyValue, victory.transform.Find("BG/Gold")));
            }
            else
            {
                victory.transform.Find("BG/Gold/cntercoin").GetComponent<Text>().text = "+0";
            }
        }

        // On a win, after 0.6 s the video button appears only when both guide prefs are non-zero
        // and IsClickLookTrippleCoinButton is set. The triple-reward text is written either way.
        if (isSucessEndPanel)
        {
            yield return new WaitForSeconds(0.6f);
            if(PlayerPrefs.GetInt("GuideTwo") == 0 || PlayerPrefs.GetInt("GuideOne") == 0)
            {
            }
            else if (IsClickLookTrippleCoinButton)
            {
                EndPanelLookVedioBtn.gameObject.SetActive(true);
                EndPanelLookVedioBtn_Anim.DORestart(false);
                EndPanelLookVedioBtn.transform.localScale = Vector3.zero;
            }
            endThreeRewardTxt.text = "+" + keyValue * 3;

        }
        else
        {
            yield return new WaitForSeconds(0.6f);
            // On a loss this flag starts the end-panel bar drain in updateEndPanelSliderAni and
            // turns on the background music object.
            isEndPanelSliderNeedMoveBack = true;
            isNeedBackMusic = true;
            BackMusic.SetActive(true);
        }
        
        // Only the empty, "victory" and "endpanel" types get the count-up. "endpanel" waits 0.3 s
        // and uses the gold text on the end panel, while the other two wait 1.5 s and use the
        // victory panel's counter.
        if (typ.Equals(string.Empty) || typ.Equals("victory") || typ.Equals("endpanel"))
        {
            if (typ.Equals("endpanel"))
            {
                yield return new WaitForSeconds(0.3f);
                EndPanel.transform.Find("goldbg").GetComponent<DOTweenAnimation>().DORestart(false);
            }
            else
            {
                yield return new WaitForSeconds(1.5f);
                victory.transform.Find("BG/Gold").transform.GetComponent<DOTweenAnimation>().DORestart(false);
            }
            int v = 0;
            if (num != 0)
            {
                // The loop runs (num - 1) / 5 + 1 times, adding 5 every 0.05 s. For example, num
                // 23 gives 22 / 5 = 4, so five steps show +5 up to +25, and num 1 gives a single
                // +5.
                num -= 1;
                num /= 5;
                for (; num >= 0; num--)
                {
                    v = v + 5;
                    if (typ.Equals("endpanel"))
                    {
                        EndPanel.transform.Find("goldbg/gold/Text").GetComponent<Text>().text = "+" + v;
                    }
                    else
                    {
                        victory.transform.Find("BG/Gold/cntercoin").GetComponent<Text>().text = "+" + v;
                    }
                    yield return new WaitForSeconds(0.05f);
                }
            }
            else
            {
                // With num 0, both counters are set to "+0", whichever panel typ names.
                victory.transform.Find("BG/Gold/cntercoin").GetComponent<Text>().text = "+" + v;
                EndPanel.transform.Find("goldbg/gold/Text").GetComponent<Text>().text = "+" + v;
            }
        }
    }

    public void OnClikSounds()
    {
        if(TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik",1.0f);
        }
    }

    IEnumerator NomalCoinGet(int num,Transform t)
    {
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("GetReward",1.0f);
        }
        // keyValue is overwritten with num. CoinAnim passes keyValue itself, so on that path the
        // value does not change.
        keyValue = num;
        CoinFlyTweer._instance.FlyCoinFunc(num,t,true);
        // The zero-second wait pushes the VideoHide_IE call to a later frame than the coin fly.
        yield return new WaitForSeconds(0.0f);
        VideoHide_IE(true);
    }

    IEnumerator Anim(int num)
    {

        // In Challange and SIX_LOCK modes the score popup is restarted and the loop runs num / 10
        // + 1 times at 0.1 s each. Every step shows "X" followed by the full num.
        if (TipManager.GameManager.gMode == GameMode.Challange || TipManager.GameManager.gMode == GameMode.SIX_LOCK)
        {
            GamePanel.transform.Find("Score").GetComponent<DOTweenAnimation>().DORestart(false);
            int v = TipManager.GameManager.score - num;
            int s = num;
            s = s / 10;
            for (; s >= 0; s--)
            {
                v = v + 10;
                GamePanel.transform.Find("Score/Text").GetComponent<Text>().text = "X" + num;
                yield return new WaitForSeconds(0.1f);
            }
        }
        else
        {
            // Other modes count up in steps of 30 every 0.05 s and stop at (num / 30 + 1) * 30.
            // For example, num 60 shows X30, X60 and X90.
            int v = 0;
            num = num / 30;
            for (; num >= 0; num--)
            {
                v = v + 30;
                score_txt.text = "X" + v;
                yield return new WaitForSeconds(0.05f);
            }
        }

        if (TipManager.GameManager.gMode == GameMode.Challange || TipManager.GameManager.gMode == GameMode.SIX_LOCK)
        {
            // The popup's duration field is set to 1, and after a 0.1 s wait the popup plays
            // backwards to close.
            GamePanel.transform.Find("Score").GetComponent<DOTweenAnimation>().duration = 1;
            yield return new WaitForSeconds(0.1f);
            GamePanel.transform.Find("Score").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        }
    }

    public void ScoreAnim_()
    {
        // The duration field is set to 0.5 before the restart.
        Score.transform.transform.GetComponent<DOTweenAnimation>().duration = 0.5f;
        Score.transform.transform.GetComponent<DOTweenAnimation>().DORestart(false);
    }

    void OnClikVedioBtn()
    {
        Analytics.Instance.Send("Button_2:Game_Video");
        isFirstRelive = false;
        isShowClickSkip = false;
        ContineGamePanel.SetActive(false);

        // Both callbacks are assigned before the readiness check, so whichever way the ad ends,
        // the SDK reports back to this class.
        IxlaTorSdkMgr.Instance.OnBackVideoAdsFinish = CallBackByVideo_;
        IxlaTorSdkMgr.Instance.OnBackVideoAdsFail = Fail_CallBackByVideo_;
        if (IxlaTorSdkMgr.Instance.IsAdsReady(IxlaTorSdkMgr.Instance.VideoAdsName[0], AdsType.Video))
        {
            // While the video plays, the audio flag is muted and time is frozen. Both callbacks
            // restore Nomal audio and a time scale of 1.
            TipManager.GameManager.audioType = AudioType.Mute;
            IxlaTorSdkMgr.Instance.PlayAds(IxlaTorSdkMgr.Instance.VideoAdsName[0], AdsType.Video);
            Time.timeScale = 0;

        }
        else
        {
        	// With no ad ready, the player gets the same path as a failed video: the round ends,
        	// then an interstitial is shown unless the "NOADS" or "VIPNOADS" pref is non-zero.
        	Time.timeScale = 1;
            isRelive = false;
        	IsStartDeadImage = false;
        	TipManager.ShaderManager.CloseShaderBlack();
        	OnClikEndBtn();
        	if (PlayerPrefs.GetInt("NOADS") == 0 && PlayerPrefs.GetInt("VIPNOADS") == 0)
        	{
                LookVedioInsertAds();
        	}else
        	{
                Time.timeScale = 1;
                Analytics.Instance.Send("Ads_02:No_Ads");
        }
        }
    }

    void CallBackByVideo_()
    {
        TipManager.BallManager.IsChangeOut = false;
        TipManager.GameManager.audioType = AudioType.Nomal;
        IsStartDeadImage = false;
        TipManager.ShaderManager.CloseShaderBlack();
        TipManager.UIManager.PauseBtn.interactable = true;
        Time.timeScale = 1;
        isRelive = false;
        // A successful video refills Bg_01, clears the death effects and calls ContineGame, so the
        // round resumes instead of ending.
        Bg_01.fillAmount = 1;
        TipManager.GameManager.ContineGame();
        Analytics.Instance.Send("Ads_02:Continue");

        int day = PlayerPrefs.GetInt("Day");
        int mouth = PlayerPrefs.GetInt("Mouth");
        int year = PlayerPrefs.GetInt("Year");
        int newDay = DateTime.Now.Day;
        int newMouth = DateTime.Now.Month;
        int newYear = DateTime.Now.Year;

        // Approximates a day count as year * 365 + month * 30 + day. A stored day 28 and a current
        // day 2 one month later give 30 + 2 - 28 = 4. If the stored keys are missing they read as
        // 0, which makes the difference roughly year * 365.
        int AllDayNow = (newYear * 365) + (newMouth * 30) + (newDay);
        int AllDay = (year * 365) + (mouth * 30) + (day);
        int DayDiffer = AllDayNow - AllDay;
        int lastCoverDay = PlayerPrefs.GetInt("DayVale");
        // "DayVale" holds the largest difference seen so far, so the cover event is sent only when
        // a new maximum is reached.
        if (DayDiffer > lastCoverDay)
        {
            Analytics.Instance.Send("Process_1:Cover");
            PlayerPrefs.SetInt("DayVale", DayDiffer);
        }

        // Differences from 0 to 6 each map to their own continue event, and any other difference
        // sends none.
        if (DayDiffer == 0)
        {
            Analytics.Instance.Send("Video:Day:1001:Continue");
        }else if (DayDiffer == 1)
        {
            Analytics.Instance.Send("Video:Day:2001:Continue");
        }else if (DayDiffer == 2)
        {
            Analytics.Instance.Send("Video:Day:3001:Continue");
        }else if (DayDiffer == 3)
        {
            Analytics.Instance.Send("Video:Day:4001:Continue");
        }else if (DayDiffer == 4)
        {
            Analytics.Instance.Send("Video:Day:5001:Continue");
        }else if (DayDiffer == 5)
        {
            Analytics.Instance.Send("Video:Day:6001:Continue");
        }else if (DayDiffer == 6)
        {
            Analytics.Instance.Send("Video:Day:7001:Continue");
        }

        if (TipManager.GameManager.isTheSendDay)
        {
            // The counter key contains a leading space, and the read, the write and the check all
            // use that same spelling. From the third counted video on, the event is sent once and
            // isTheSendDay is cleared, which stops further counting.
            int value = PlayerPrefs.GetInt(" LookRewardVideo");
            value++;
            PlayerPrefs.SetInt(" LookRewardVideo", value);
            if (PlayerPrefs.GetInt(" LookRewardVideo") >= 3)
            {
                Analytics.Instance.sendTenjing("2thday_3rv_completed");
                TipManager.GameManager.isTheSendDay = false;
            }
        }
    }

    void Fail_CallBackByVideo_()
    {

        // Mirrors the no-ad branch of OnClikVedioBtn, and also restores Nomal audio and clears
        // IsChangeOut.
        TipManager.BallManager.IsChangeOut = false;
        TipManager.GameManager.audioType = AudioType.Nomal;
        Time.timeScale = 1;
        isRelive = false;
        IsStartDeadImage = false;
        TipManager.ShaderManager.CloseShaderBlack();
        OnClikEndBtn();
        if (PlayerPrefs.GetInt("NOADS") == 0 && PlayerPrefs.GetInt("VIPNOADS") == 0)
        {
           LookVedioInsertAds();
        }
        else
        {
            Time.timeScale = 1;
            Analytics.Instance.Send("Ads_02:No_Ads");
        }
    }

    void updateEndPanelSlider()
    {
        // Copies the six level labels and the current fill from the in-game bar, so the end panel
        // starts out showing the same progress.
        endPanelText1.text = levelSliderText1.text;
        endPanelText2.text = levelSliderText2.text;
        endPanelText3.text = levelSliderText3.text;
        endPanelText4.text = levelSliderText4.text;
        endPanelText5.text = levelSliderText5.text;
        endPanelText6.text = levelSliderText6.text;
        endPanelLevelSliderImage.fillAmount = levelProcessImage.fillAmount;
    }
    void updateEndPanelSliderAni()
    {
        if (isEndPanelSliderNeedMoveBack)
        {
            // After the flag is set, the drain starts only once 0.8 s of accumulated deltaTime has
            // passed. It then removes deltaTime of fill per call.
            endPanelTimer += Time.deltaTime;
            if (endPanelTimer >  0.8f)
            {
                endPanelLevelSliderImage.fillAmount -= Time.deltaTime;
                // Once the fill reaches 0.09 or less, it is set to 0.079 and the flag and timer
                // are reset. For example, a fill of 0.5 drains in about 0.41 s after the 0.8 s
                // hold.
                if (endPanelLevelSliderImage.fillAmount <= 0.09f)
                {
                    endPanelLevelSliderImage.fillAmount = 0.079f;
                    isEndPanelSliderNeedMoveBack = false;
                    endPanelTimer = 0;
                }
            }
        }
    }
}
