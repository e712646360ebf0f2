/*
 * Runs the main game UI from Unity's frame loop. Start caches slider label positions and ribbon
 * transforms, mutes audio for a moment and picks Chinese or English texts. Update then polls flags
 * on every frame to drain the relive timer, show the VIP and shop hints and run the camera,
 * grayscale and slider animations. VIP state is kept in PlayerPrefs keys such as IsVIP,
 * sucessTime, GetBallSkinCount and isNeedVIPCoin: the VIP checks write these keys and Update reads
 * them back. The option menus on both panels rotate a gear image and play DOTween icons forward or
 * backward to match the current sound and shake settings.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;
using TallaFen.Tools.IAP;

public partial class UIManager : MonoBehaviour
{

    private void Start()
    {
        // Transform.Find returns null when a path does not match the hierarchy, and reading
        // localPosition then throws, so these paths must follow any renamed objects. Positions are
        // stored in label order, so Text is index 0 and Text (5) is index 5.
        levelNumPos.Add(this.transform.Find("GamePanel/LevelSlider/Text").localPosition);
        levelNumPos.Add(this.transform.Find("GamePanel/LevelSlider/Text (1)").localPosition);
        levelNumPos.Add(this.transform.Find("GamePanel/LevelSlider/Text (2)").localPosition);
        levelNumPos.Add(this.transform.Find("GamePanel/LevelSlider/Text (3)").localPosition);
        levelNumPos.Add(this.transform.Find("GamePanel/LevelSlider/Text (4)").localPosition);
        levelNumPos.Add(this.transform.Find("GamePanel/LevelSlider/Text (5)").localPosition);

        // Both ribbon lists keep the order ribbon1 to ribbon4, one list for the main panel and one
        // for the end panel.
        ribbonList1.Add(this.transform.Find("MainPanel/ribbonRoot/ribbon1"));
        ribbonList1.Add(this.transform.Find("MainPanel/ribbonRoot/ribbon2"));
        ribbonList1.Add(this.transform.Find("MainPanel/ribbonRoot/ribbon3"));
        ribbonList1.Add(this.transform.Find("MainPanel/ribbonRoot/ribbon4"));

        ribbonList2.Add(this.transform.Find("EndPanel/ribbonRoot/ribbon1"));
        ribbonList2.Add(this.transform.Find("EndPanel/ribbonRoot/ribbon2"));
        ribbonList2.Add(this.transform.Find("EndPanel/ribbonRoot/ribbon3"));
        ribbonList2.Add(this.transform.Find("EndPanel/ribbonRoot/ribbon4"));
        // Audio starts muted and EndStartMute sets it back to Nomal 0.5 s later, so sounds
        // triggered during the first setup frames stay silent.
        TipManager.GameManager.audioType = AudioType.Mute;      
        TipManager.SoundManager.PlayBGM();
        // Refreshes every UI section (UIState.All) before the best score is written, with 0 and an
        // empty string as its other arguments.
        UpdateUiInfo(UIState.All, 0, string.Empty);
        // GetInt returns 0 when BestScore has never been saved, so a first run shows "0".
        StartPanel_Text.text = PlayerPrefs.GetInt("BestScore").ToString();
        Double_Btn.transform.gameObject.SetActive(false);
        // Called by name, so renaming EndStartMute silently stops audio from ever being switched
        // back on.
        Invoke("EndStartMute", 0.5f);
        // Both relive flags start set at the beginning of a session.
        IsProbabilityOrVedioRelive =true;
        IsHaveLookVedioRelive = true;
        RewardUI.SetActive(false);
        IPHONE_XColltoner();
        isNeedOpenShopRestoreBuyButton();
        // The per-session play count restarts at zero each time this component starts.
        PlayerPlayGameCount = 0;
        ControllerFont();
        flyARibbon();
    }

    /// <summary>
    /// Maps a grade to the slider fill, so grades 7 to 12 reuse the fills of 1 to 6. For example,
    /// grade 9 becomes 3 and gives 0.43. Grade 13 becomes 7, and zero or negative grades match no
    /// case, so the fill stays unchanged. The six fill values are the same bounds that Update
    /// passes to upadteLevelSlider.
    /// </summary>
    public void InitGamePanelLevelSlider(int grade)
    {
        if (grade > 6)
        {
            grade = grade - 6;
        }
        switch (grade)
        {
            case 1:
                levelProcessImage.fillAmount = 0.08f;
                break;
            case 2:
                levelProcessImage.fillAmount = 0.255f;
                break;
            case 3:
                levelProcessImage.fillAmount = 0.43f;
                break;
            case 4:
                levelProcessImage.fillAmount = 0.606f;
                break;
            case 5:
                levelProcessImage.fillAmount = 0.78f;
                Debug.Log("进来拉更新进度条" + levelProcessImage.fillAmount);
                break;
            case 6:
                levelProcessImage.fillAmount = 1.0f;
                break;
        }
    }
    private void ControllerFont()
    {

        // Chinese, ChineseSimplified and ChineseTraditional all select the Chinese texts, and
        // every other system language gets English.
        if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
        {
            // Each rect's content is pointed at the text that is about to be shown, so scrolling
            // moves the visible language and not the hidden one.
            VIPRect.content = VIPChineseText.GetComponent<RectTransform>();
            TermsRect.content = TermsChineseText.GetComponent<RectTransform>();
            DetailedRect.content = DetailedChineseText.GetComponent<RectTransform>();
            VIPChineseText.SetActive(true);
            TermsChineseText.SetActive(true);
            DetailedChineseText.SetActive(true);
            VIPEnglishText.SetActive(false);
            TermsEnglishText.SetActive(false);
            DetailedEnglishText.SetActive(false);
        }
        else {
            VIPRect.content = VIPEnglishText.GetComponent<RectTransform>();
            TermsRect.content = TermsEnglishText.GetComponent<RectTransform>();
            DetailedRect.content = DetailedEnglishText.GetComponent<RectTransform>();
            VIPChineseText.SetActive(false);
            TermsChineseText.SetActive(false);
            DetailedChineseText.SetActive(false);
            VIPEnglishText.SetActive(true);
            TermsEnglishText.SetActive(true);
            DetailedEnglishText.SetActive(true);
        }
    }
    private void IPHONE_XColltoner()
    {
        
    }

    /// <summary>
    /// The shop restore button is always hidden here, whatever the platform.
    /// </summary>
    private void isNeedOpenShopRestoreBuyButton()
    {

        ShopRestoreBuyButton.gameObject.SetActive(false);
    }

    private void OnClickShopRestoreBuyButtonForIOS()
    {
        // IsNeedSet must be raised before RestorePurchase, because VIPWelfareEveryDay does nothing
        // unless it is true.
        IsNeedSet = true;
        IxlaTorSdkMgr.Instance.RestorePurchase();
    }

    /// <summary>
    /// Handles the expiry of a stored VIP. It returns at once when IsVIP is missing or 0. Otherwise
    /// it compares the current time with ExpireDate, both in seconds. A VIP still within its time
    /// is refilled once per day. An expired one is switched back to the ad-supported state with
    /// zero draws.
    /// </summary>
    private void isVIPExpire()
    {
        if (!PlayerPrefs.HasKey("IsVIP")) {

            return;
        }

        if (PlayerPrefs.GetInt("IsVIP") == 0) {
            return;
        }
        GetBallSkinCount = PlayerPrefs.GetInt("GetBallSkinCount");
        long ExpireDate= long.Parse(PlayerPrefs.GetString("ExpireDate"));
        // A result of 0 is treated as "network time not available", and the local clock converted
        // by ConvertDateTimeToLong is used in its place.
        long cutTime = TallaFen.Tools.IAP.IxlatorIAPSDK.getNetUTCTimeSec();

        if (cutTime == 0)
        { 
        
            cutTime = ConvertDateTimeToLong(DateTime.Now);
        }
        Debug.Log("获取到的过期时间" +  ExpireDate);
        Debug.Log("获取到的网络时间或是本地时间" + cutTime);
        if (cutTime < ExpireDate)
        { 
            TipManager.UIManager.IsVIPPlayer = true;
            PlayerPrefs.SetInt("IsVIP",1);
            long sucessTime = long.Parse(PlayerPrefs.GetString("sucessTime"));
            long daySubtraction = cutTime - sucessTime;
            // 86400 seconds is one day. For example, with sucessTime 1000 and cutTime 90000 the
            // difference is 89000, so the three draws and the coin flag are granted and sucessTime
            // moves to 90000.
            if (daySubtraction >= 86400)
            {
                GetBallSkinCount = 3;
                PlayerPrefs.SetInt("GetBallSkinCount", 3);
                PlayerPrefs.SetInt("isNeedVIPCoin", 1);//发送VIPCoin
                PlayerPrefs.SetString("sucessTime", string.Empty + cutTime);
            }

        }
        else
        {
            TipManager.UIManager.IsVIPPlayer = false;
            // The expired branch turns the ad UI back on, clears VIPNOADS and isNeedVIPCoin, and
            // reinitialises ads before IsVIP is cleared.
            RechargeManager.Instance.ADSUIObj.SetActive(true);
            PlayerPrefs.SetInt("VIPNOADS", 0);
            PlayerPrefs.SetInt("isNeedVIPCoin", 0);
            IxlaTorSdkMgr.Instance.InitAllAds();
            PlayerPrefs.SetInt("IsVIP", 0);
            GetBallSkinCount = 0;
            PlayerPrefs.SetInt("GetBallSkinCount", 0);
        }

    }

    /// <summary>
    /// Converts 1970-01-01 to local clock time so that subtracting a local DateTime such as
    /// DateTime.Now gives whole seconds since the Unix epoch. The cast to long drops any fraction
    /// of a second.
    /// </summary>
    private long ConvertDateTimeToLong(System.DateTime time)
    {

        DateTime dt1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        TimeSpan toNow = time.Subtract(dt1970);
         return (long)toNow.TotalSeconds;
    }
    /// <summary>
    /// A player counts as VIP if any of the week, month or year flags on RechargeManager is set. A
    /// VIP gets the daily refill at most once per 86400 seconds. Anyone else is put back into the
    /// ad-supported state, with VIPNOADS, isNeedVIPCoin and the draw count reset to 0.
    /// </summary>
    public void IsVIPForAndroid()
    {
        if (RechargeManager.Instance.IsWeekVipForAndroid || RechargeManager.Instance.IsMonthVipForAndroid || RechargeManager.Instance.IsYearVipForAndroid)
        {

            Debug.Log("进来啦，VIP方法");
            GetBallSkinCount = PlayerPrefs.GetInt("GetBallSkinCount");
            TipManager.UIManager.IsVIPPlayer = true;
            long cutTime = TallaFen.Tools.IAP.IxlatorIAPSDK.getNetUTCTimeSec();
            if (cutTime == 0)
            {
                cutTime = ConvertDateTimeToLong(DateTime.Now);
            }
            var succeeTime = PlayerPrefs.GetString("sucessTime");
            // An empty sucessTime becomes "0", so the difference is the whole current timestamp
            // and the first VIP check always grants the daily reward.
            if (succeeTime == null || succeeTime.Length <= 0) {
                succeeTime = "0";
            }

            long sucessTime = long.Parse(succeeTime);
            long daySubtraction = cutTime - sucessTime;
            Debug.Log("VIP 时间差值" + daySubtraction);
            Debug.Log("VIP 抽奖次数" + PlayerPrefs.GetInt("GetBallSkinCount"));
            if (daySubtraction >= 86400)
            {
                Debug.Log("进来啦，VIP发送奖励方法");
                GetBallSkinCount = 3;
                // Setting VIPNOADS to 1 is what makes the relive and end-panel paths in Update
                // skip interstitial ads.
                PlayerPrefs.SetInt("VIPNOADS", 1);
                IxlatorIAPSDK.removeBanner();
                RechargeManager.Instance.ADSUIObj.SetActive(false);
                PlayerPrefs.SetInt("GetBallSkinCount", 3);
                PlayerPrefs.SetInt("isNeedVIPCoin", 1);//发送VIPCoin 
                // The grant time is stored as a decimal string, which is the format both VIP
                // checks read back with long.Parse.
                PlayerPrefs.SetString("sucessTime", string.Empty + cutTime);
                Debug.Log("进来啦，VIP储存发放奖励时间" + cutTime);
            }

        }
        else {
            Debug.Log("进来啦，不是VIP方法");
            TipManager.UIManager.IsVIPPlayer = false;
            RechargeManager.Instance.ADSUIObj.SetActive(true);
            PlayerPrefs.SetInt("VIPNOADS", 0);
            PlayerPrefs.SetInt("isNeedVIPCoin", 0);
           
            IxlaTorSdkMgr.Instance.InitAllAds();
            GetBallSkinCount = 0;
            PlayerPrefs.SetInt("GetBallSkinCount", 0);

        }

    }

    /// <summary>
    /// Grants the VIP daily welfare unconditionally, but only after a restore request has set
    /// IsNeedSet. It also stamps sucessTime with network time, or with local time when the network
    /// call returns 0, so the next daily check counts from now.
    /// </summary>
    public void VIPWelfareEveryDay()
    {
        if (!IsNeedSet)
        {
            return;
        }
        GetBallSkinCount = 3;
        PlayerPrefs.SetInt("GetBallSkinCount", 3);
        long cutTime = TallaFen.Tools.IAP.IxlatorIAPSDK.getNetUTCTimeSec();
        if (cutTime == 0)
        {
            cutTime = ConvertDateTimeToLong(DateTime.Now);
        }
        IsVIPPlayer = true;
        PlayerPrefs.SetInt("isNeedVIPCoin", 1);
        PlayerPrefs.SetInt("IsVIP", 1);
        PlayerPrefs.SetString("sucessTime", string.Empty + cutTime);
    }

    /// <summary>
    /// Hides both gift buttons and flies 500 coins from the main-panel button. Clearing
    /// isNeedVIPCoin matters because Update re-shows both buttons on every frame while that key is
    /// 1.
    /// </summary>
    private void VIPGiftButoonOnclick()
    {

        VIPGiftButton.gameObject.SetActive(false);
        EndPanelVIPGiftButton.gameObject.SetActive(false);
        CoinFlyTweer._instance.FlyCoinFunc(500,VIPGiftButton.transform,false );
        PlayerPrefs.SetInt("isNeedVIPCoin", 0);
    }
    private void VIPGiftButoonOnclickEndPanel()
    {

        VIPGiftButton.gameObject.SetActive(false);
        EndPanelVIPGiftButton.gameObject.SetActive(false);
        // Same 500 coins from the end panel button.
        CoinFlyTweer._instance.FlyCoinFunc(500, EndPanelVIPGiftButton.transform, false);
        PlayerPrefs.SetInt("isNeedVIPCoin", 0);
    }
    /// <summary>
    /// Runs through Invoke half a second after Start. It marks the start mute as over and turns
    /// audio back on.
    /// </summary>
    private void EndStartMute() {
        startMuteOver = 1;
        TipManager.GameManager.audioType = AudioType.Nomal;
    }
    /*锁
    */
    public void Lock()
    {
        // Shows the reminder in Chinese for the three Chinese system languages and in English for
        // all others.
        if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
        {
            ReminderActive("敬请期待！");
        }
        else
        {
            ReminderActive("coming soon");
        }
    }

    public void OnClikOptions_PutBack1()
    {
        // Rotates the end-panel gear back to 0 degrees over 0.5 s. All four option icons play
        // backwards, so the menu closes whatever state it was in.
        var tweener = optionImg1.DORotate(new Vector3(0f, 0f, 0f), 0.5f);
        EndPanel.transform.Find("mute").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        EndPanel.transform.Find("Voice").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        EndPanel.transform.Find("Shake").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        EndPanel.transform.Find("Shake_").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        tweener.SetAutoKill(true);
    }
    public void DeadHintImageShow(Vector3 pos)
    {
        // Places the hint 0.7 world units above the given position, converted to screen
        // coordinates by the main camera.
        DeadHintImage.transform.position =
            Camera.main.WorldToScreenPoint(pos + new Vector3(0, 0.7f,0));
        DeadHintImage.transform.Find("DeadHintImageOne").gameObject.SetActive(true);
        DeadHintImage.transform.Find("DeadHintImageTwo").gameObject.SetActive(true);
        // DORestart replays the animations from their start each time the hint is shown, even if
        // they played before.
        DeadHintImage.transform.Find("DeadHintImageOne").GetComponent<DOTweenAnimation>().DORestart();
        DeadHintImage.transform.Find("DeadHintImageTwo").GetComponent<DOTweenAnimation>().DORestart();
    }

    public void DeadHintImageDestory()
    {
        // The images are deactivated before their tweens are set to play backwards, so the reverse
        // motion is not visible.
        DeadHintImage.transform.Find("DeadHintImageOne").gameObject.SetActive(false);
        DeadHintImage.transform.Find("DeadHintImageTwo").gameObject.SetActive(false);
        DeadHintImage.transform.Find("DeadHintImageOne").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        DeadHintImage.transform.Find("DeadHintImageTwo").GetComponent<DOTweenAnimation>().DOPlayBackwards();
    }
    public void OnClikOptions_EndPanel()
    {
        // Opens the end-panel menu by turning the gear to 120 degrees over 0.5 s and then showing
        // the icons for the current settings.
        var tweener = optionImg1.DORotate(new Vector3(0f, 0f, 120f), 0.5f);
        tweener.SetAutoKill(true);
        endPanleOptionsFunc();
    }
    public void endPanleOptionsFunc()
    {
        Analytics.Instance.Send("Button_2:Menu");
        // The click sound plays only while audio is Nomal, so toggling the menu is silent when
        // muted.
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik");
        }
       
        // Only one of each pair of icons is played forward: Voice when the audio type is Nomal,
        // otherwise mute. The same rule applies to Shake, which shows when shaking is enabled, and
        // Shake_, which shows when it is disabled.
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            EndPanel.transform.Find("mute").GetComponent<DOTweenAnimation>().DOPlayBackwards();          
            EndPanel.transform.Find("Voice").GetComponent<DOTweenAnimation>().DORestart();
        }
        else
        {
            EndPanel.transform.Find("Voice").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            EndPanel.transform.Find("mute").GetComponent<DOTweenAnimation>().DORestart();
        }

        if (TipManager.GameManager.isDisableShake)
        {
            EndPanel.transform.Find("Shake").GetComponent<DOTweenAnimation>().DOPlayBackwards();           
            EndPanel.transform.Find("Shake_").GetComponent<DOTweenAnimation>().DORestart();
        }
        else
        {
            EndPanel.transform.Find("Shake").GetComponent<DOTweenAnimation>().DORestart();
            EndPanel.transform.Find("Shake_").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        }
    }
    public void OnClikOptions_PutBack()
    {
        // Closes the main-panel menu: the gear turns back to 0 degrees and all four icons reverse.
        var tweener = optionImg.DORotate(new Vector3(0f, 0f, 0f), 0.5f);
        MainPanel.transform.Find("mute").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        MainPanel.transform.Find("Voice").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        MainPanel.transform.Find("Shake").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        MainPanel.transform.Find("Shake_").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        tweener.SetAutoKill(true);
    }
    public void OnClikOptions_Put()
    {
        var tweener = optionImg.DORotate(new Vector3(0f, 0f, 120f), 0.5f);

        tweener.SetAutoKill(true);
        tweenCallBack();
    }
    /// <summary>
    /// The main-panel counterpart of endPanleOptionsFunc. It sends the same analytics event and
    /// picks icons by the same sound and shake rules, but for MainPanel's children.
    /// </summary>
    public void tweenCallBack()
    {

        Analytics.Instance.Send("Button_2:Menu");
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik");
        }
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            MainPanel.transform.Find("mute").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            MainPanel.transform.Find("Voice").GetComponent<DOTweenAnimation>().DORestart();
        }
        else
        {
            MainPanel.transform.Find("Voice").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            MainPanel.transform.Find("mute").GetComponent<DOTweenAnimation>().DORestart();
        }

        if (TipManager.GameManager.isDisableShake)
        {
            MainPanel.transform.Find("Shake").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            MainPanel.transform.Find("Shake_").GetComponent<DOTweenAnimation>().DORestart();
        }
        else
        {
            MainPanel.transform.Find("Shake").GetComponent<DOTweenAnimation>().DORestart();
            MainPanel.transform.Find("Shake_").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        }
    }


    /// <summary>
    /// Runs on every frame from Update, but only acts when isClickOther is true or
    /// isMainPanelActive is false. It then closes both option menus, swaps which gear button is
    /// shown and clickable, and resets both flags, so it acts once per trigger.
    /// </summary>
    private void AllScreenClickBack()
    {
        if (isClickOther == true || isMainPanelActive == false)
        {
            MainPanelOptions1.gameObject.SetActive(false);
            MainPanelOptions.gameObject.SetActive(true);
            EndPanelOptions.gameObject.SetActive(true);
            EndPanelOptions1.gameObject.SetActive(false);
            MainPanelOptions.GetComponent<Button>().interactable = true;
            MainPanelOptions1.GetComponent<Button>().interactable = false;
            EndPanelOptions.GetComponent<Button>().interactable = true;
            EndPanelOptions1.GetComponent<Button>().interactable = false;
            MainPanel.transform.Find("Shake").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            MainPanel.transform.Find("Shake_").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            MainPanel.transform.Find("Voice").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            MainPanel.transform.Find("mute").GetComponent<DOTweenAnimation>().DOPlayBackwards();

            EndPanel.transform.Find("Shake").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            EndPanel.transform.Find("Shake_").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            EndPanel.transform.Find("Voice").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            EndPanel.transform.Find("mute").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            isClickOther = false;
            isMainPanelActive = true;
        }
    }

    private void Update()
    {
        if (isRelive == true)
        {
            // The relive bar drains 0.12 per second. From full (1.0) it takes about 8.3 s to reach
            // 0, which ends the run.
            Bg_01.fillAmount -= 0.12f * Time.deltaTime;
            if (Bg_01.fillAmount <= 0)
            {
                isRelive = false;
                IsStartDeadImage = false;
                TipManager.ShaderManager.CloseShaderBlack();
                OnClikEndBtn();
                // An interstitial is shown only when both NOADS and VIPNOADS are 0. Otherwise the
                // time scale is restored to 1 and a no-ads event is sent.
                if (PlayerPrefs.GetInt("NOADS") == 0 && PlayerPrefs.GetInt("VIPNOADS") == 0)
                {
                    LookVedioInsertAds();
                }
                else {
                   
                    Time.timeScale = 1;
                    Analytics.Instance.Send("Ads_02:No_Ads");
                }
            }
        }
        if (isEnterGamePanel == true)
        {
            eventTime += Time.deltaTime;
            // Adds one to count_evn for each second spent on the game panel. Setting eventTime to
            // 0 discards any overshoot, so 1.02 s counts as one and the extra 0.02 s is lost.
            if (eventTime >= 1f)
            {
                int cout_evn = PlayerPrefs.GetInt("count_evn");
                cout_evn++;
                PlayerPrefs.SetInt("count_evn", cout_evn);
                eventTime = 0;
            }
        }

        if (isGetThreeCoin == true)
        {
            CoinFlyTweer._instance.FlyCoinFunc(keyValue * 3,EndPanelLookVedioBtn.transform,false);
           
        }
        // The VIP gift buttons follow the isNeedVIPCoin key on every frame. They appear when a VIP
        // check sets the key to 1 and disappear when a gift click sets it to 0.
        if (PlayerPrefs.GetInt("isNeedVIPCoin") == 1)
        {
            VIPGiftButton.gameObject.SetActive(true);
            EndPanelVIPGiftButton.gameObject.SetActive(true);
        }
        else {
            VIPGiftButton.gameObject.SetActive(false);
            EndPanelVIPGiftButton.gameObject.SetActive(false);
        }

        // With VIP and draws left, the lottery button uses sprite 1 and shows the remaining count.
        // Otherwise it falls back to sprite 0 with the video-lottery label and no count.
        if (IsVIPPlayer == true && GetBallSkinCount > 0)
        {
            BallSkinShopPanelLotteryButton.transform.Find("Count").gameObject.SetActive(true);

            BallSkinShopPanelLotteryButton.GetComponent<Image>().sprite = LotterySpriteArray[1];
            BallSkinShopPanelLotteryButton.transform.Find("Text").GetComponent<Text>().text = LocalizationManager.Instance.useLanguage == UseLanguage.Chinese ? "抽奖次数 x" : "lottery number x";
            BallSkinShopPanelLotteryButton.transform.Find("Count").GetComponent<Text>().text = " " + GetBallSkinCount;
        }
        else {

            BallSkinShopPanelLotteryButton.GetComponent<Image>().sprite = LotterySpriteArray[0];
            BallSkinShopPanelLotteryButton.transform.Find("Text").GetComponent<Text>().text = LocalizationManager.Instance.useLanguage == UseLanguage.Chinese ? "视频抽奖" : "video lottery";
            BallSkinShopPanelLotteryButton.transform.Find("Count").gameObject.SetActive(false);
        }
        // One call for each pair of adjacent fills from InitGamePanelLevelSlider, covering the
        // five steps between its six levels.
        upadteLevelSlider(0.08f, 0.255f);
        upadteLevelSlider(0.255f, 0.43f);
        upadteLevelSlider(0.43f, 0.606f);
        upadteLevelSlider(0.606f, 0.78f);
        upadteLevelSlider(0.78f, 1f);
        updateEndPanelSliderAni();
        ReliveProbabilityFuc();
        RewardPanelRewardEffectRotate();
        AllScreenClickBack();
        SixLevelPanelHintAni();
        CameraAnimation();
        DeadImageAnimation();
        PauseImageAnimation();
        RandomLotteryDefaultAnimation();
        ShopHintImage();
        PlayInterADSAgain();
        if (TipManager.GameManager.IsFirstEnterGameForFirstLevel)
        {
            PauseBtn.gameObject.SetActive(false);
        }
        else {
            PauseBtn.gameObject.SetActive(true);
        }
       
        // A tap stops the probability draw only once drawTime is past 0.2, so the tap that starts
        // the draw does not also stop it.
        if (Input.GetMouseButtonDown(0) && isReliveProbability == true && drawTime > 0.2f)
        {
            OnClickToStop();
        }
    }

    /// <summary>
    /// Is called on every frame for as long as EndPanel is active and isSucessLookInterADS is
    /// false. It follows the same NOADS and VIPNOADS rule as the relive timeout.
    /// </summary>
    private void PlayInterADSAgain()
    {
        if (EndPanel.activeSelf == true && isSucessLookInterADS ==false)
        {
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
    }

    private void ShopHintImage()
    {
        if (MainPanel.activeSelf == true)
        {
            if (GetBallSkinCount > 0)
            {
                MainPanelBallSkinHintImage.SetActive(true);
            }
            else {
                MainPanelBallSkinHintImage.SetActive(false);
            }
            // The shop hint shows when the coins cover at least one of the three item prices, for
            // example the HP price even if a bomb costs more.
            if (TipManager.GameManager.Coin >= TipManager.ShopManager.ShopHPPrice || TipManager.GameManager.Coin >= TipManager.ShopManager.ShopBombPrice || TipManager.GameManager.Coin >= TipManager.ShopManager.ShopReliveProbabilityPrice)
            {
                MainPanelShopHintImage.SetActive(true);
            }
            else
            {
                MainPanelShopHintImage.SetActive(false);
            }
        }
        else
        {
            MainPanelBallSkinHintImage.SetActive(false);
            MainPanelShopHintImage.SetActive(false);
        }
        if (EndPanel.activeSelf == true)
        {
            if (GetBallSkinCount > 0)
            {
                EndPanelBallSkinHintImage.SetActive(true);
            }
            else
            {
                EndPanelBallSkinHintImage.SetActive(false);
            }
            if (TipManager.GameManager.Coin >= TipManager.ShopManager.ShopHPPrice || TipManager.GameManager.Coin >= TipManager.ShopManager.ShopBombPrice || TipManager.GameManager.Coin >= TipManager.ShopManager.ShopReliveProbabilityPrice)
            {
                EndPanelShopHintImage.SetActive(true);
                // The guide panel's shop badge follows the same price check, but only while
                // EndPanel is active.
                GuidePanelShopButton.transform.Find("Image (1)").gameObject.SetActive(true);
            }
            else
            {
                EndPanelShopHintImage.SetActive(false);
                GuidePanelShopButton.transform.Find("Image (1)").gameObject.SetActive(false);
            }
        }
        else {
            EndPanelBallSkinHintImage.SetActive(false);
            EndPanelShopHintImage.SetActive(false);
        }
    }

    private void DeadImageAnimation()
    {
        // Grayscale rises 0.5 per second, so it goes from 0 to 1 in about 2 s. The check comes
        // before the add, so the last step can go slightly above 1.
        if (IsStartDeadImage == true && TipManager.ShaderManager.grayScaleAmount <= 1)
        {
            TipManager.ShaderManager.grayScaleAmount += Time.deltaTime * 0.5f;
            TipManager.ShaderManager.OpenShaderBlack();
        }
    }
    private void PauseImageAnimation()
    {
        if (IsStartPauseImage == true && TipManager.ShaderManager.grayScaleAmount <= 1)
        {
            // The pause fade adds a fixed 0.02 per frame, so its speed depends on frame rate: at
            // 60 fps it goes from 0 to 1 in about 0.83 s.
            TipManager.ShaderManager.grayScaleAmount += 0.02f;
            TipManager.ShaderManager.OpenShaderBlack();
        }
    }
    private void CameraAnimation()
    {
        // Zooms in at 2 per second down to about 7.5 and back out at 4 per second up to about 9.8.
        // For example, 9.8 to 7.5 takes about 1.15 s, and the way back takes about 0.58 s.
        if (IsStartRewardProbability == true && Camera.main.fieldOfView >= 7.5f)
        {
            Camera.main.fieldOfView -= Time.deltaTime * 2;
        }

        if (IsEndRewardProbability == true && Camera.main.fieldOfView <= 9.8f)
        {
            Camera.main.fieldOfView += Time.deltaTime * 4;
        }
    }
    public void ReminderActive(string text)
    {
        // The text is set before the panel and text tweens restart, so the animation always shows
        // the new message.
        reminderPanel.transform.Find("Text").GetComponent<Text>().text = text;
        reminderPanel_Anim.DORestart();
        reminderPanel.transform.Find("Text").GetComponent<DOTweenAnimation>().DORestart();
    }

    /*背景声音
     */
    public void OnClikAudioBtn()
    {

        Analytics.Instance.Send("Button_2:Menu_Sound");
        // Toggles between Nomal and Mute. The click sound is requested only on the switch from
        // Nomal to Mute.
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.GameManager.audioType = AudioType.Mute;
            TipManager.SoundManager.PlayAudioByName("Clik");
        }
        else
        {
            TipManager.GameManager.audioType = AudioType.Nomal;
        }
    }
    /*震动
     */
    public void OnClikShakeBtn()
    {

        Analytics.Instance.Send("Button_2:Menu_Shock");
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("Clik");
        }

        // Flips isDisableShake and swaps which main-panel shake icon plays forward. The end-panel
        // icons are not changed here.
        if (TipManager.GameManager.isDisableShake)
        {
            TipManager.GameManager.isDisableShake = false;
            MainPanel.transform.Find("Shake").GetComponent<DOTweenAnimation>().DORestart();
            MainPanel.transform.Find("Shake_").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        }
        else
        {
            TipManager.GameManager.isDisableShake = true;
            MainPanel.transform.Find("Shake").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            MainPanel.transform.Find("Shake_").GetComponent<DOTweenAnimation>().DORestart();
        }
    }

    public void InitDotweenAnimation()
    {

        // GetInt returns 0 when HashKey has never been saved, so a first run fades alphaAnim in
        // instantly (0 duration) and goes to StartForFirst. Later runs replay the entry animations
        // of the main-panel buttons and logo.
        if (PlayerPrefs.GetInt("HashKey") == 0)
        {
            alphaAnim.DOFade(1, 0);
            StartForFirst();
        }
        else
        {
            AphlaChange();
            PlayBtnAnim.DORestart();
            SelectMapBtn_Anim.DORestart();         
            MainPanelOptions.GetComponent<DOTweenAnimation>().DORestart();
            BallSkinBtn.GetComponent<DOTweenAnimation>().DORestart();
            ShopBtn.GetComponent<DOTweenAnimation>().DORestart();
            MainPanel.transform.Find("Logo").GetComponent<DOTweenAnimation>().DORestart();
        }
    }
}
