/*
 * Runs one timed free-coin gift shown on three buttons, on the main, end and guide panels, and
 * keeps all three in the same state. Awake finds each button's text, first child and effect object
 * by hierarchy path and hooks its click. Start rebuilds the last claim moment from PlayerPrefs and
 * either unlocks the gift or resumes the countdown. A click records the claim, locks all three
 * buttons, flies coins and starts the countdown, which Update advances until it reaches zero and
 * unlocks the gift again.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GiftOnline : MonoBehaviour
{
    private Button gift;
    private Button endPanelGift;
    private Button guidePanelGift;
    private Text giftTimeText;
    private Text endPanelGiftTimeText;
    private Text guidePanelGiftTimeText;
    private string lastGetGiftTime;
    /// <summary>
    /// Scratch values for the last split of totalTime into hours, minutes and seconds, written only
    /// by UpdateNextSingInShow.
    /// </summary>
    private int hour, minute, second;
    private int coinCount = 300;

    /// <summary>
    /// Seconds left before the gift unlocks, counted down every frame for display; Start replaces
    /// the Inspector value with the saved TimeOnLine, and each claim or unlock resets it to offest.
    /// </summary>
    public float totalTime = 60f; // 倒计时使用
    /// <summary>
    /// Collects frame time so the saved TimeOnLine drops by one only once per whole second, apart
    /// from the smooth totalTime.
    /// </summary>
    private float mytime; //第二次计时使用
    /// <summary>
    /// Wait in seconds between claims; Start compares the time since the last claim against it, and
    /// every claim restarts the countdown from it.
    /// </summary>
    public int offest = 60; //间隔时间 秒
    private Transform flyCoin;
    private Transform endPanelFlyCoin;
    private Transform guidePanelFlyCoin;
    private Transform gold;
    private Text goldText;
    private GameObject giftEffect;
    private GameObject endPanelGiftEffect;
    private GameObject guidePanelGiftEffect;
    #region 属性
    private bool isFirstGetIt//第一次领取
    {
        get;
        set;
    }
    /// <summary>
    /// Gate for Update: true while the countdown runs, false while the gift can be claimed.
    /// </summary>
    private bool isStart//开始倒计时
    {
        get;
        set;
    }
    #endregion

    private void Awake()
    {
        // Each lookup assumes this hierarchy; Transform.Find returns null for a missing path, and
        // the following GetComponent or transform call then throws.
        gift = transform.Find("MainPanel/Gift").GetComponent<Button>();
        giftTimeText = gift.transform.Find("Text").GetComponent<Text>();
        flyCoin = gift.transform.Find("CoinFly");
        gold = transform.Find("Gold");
        goldText = transform.Find("GText").GetComponent<Text>();
        endPanelGift = transform.Find("EndPanel/Gift").GetComponent<Button>();
        endPanelGiftTimeText = endPanelGift.transform.Find("Text").GetComponent<Text>();
        endPanelFlyCoin = endPanelGift.transform.Find("CoinFly");
        //下一关引导界面
        guidePanelGift = transform.Find("GuidePanel/gift_root/Gift").GetComponent<Button>();
        guidePanelGiftTimeText = guidePanelGift.transform.Find("Text").GetComponent<Text>();
        guidePanelFlyCoin = guidePanelGift.transform.Find("CoinFly");
        giftEffect = gift.transform.Find("eff").gameObject;//光效
        // The end panel's effect child is named eff (2) while the other two are eff; Start and
        // Update look them up by the same names.
        endPanelGiftEffect = endPanelGift.transform.Find("eff (2)").gameObject;
        guidePanelGiftEffect = guidePanelGift.transform.Find("eff").gameObject;
        gift.onClick.AddListener(OnClikGift);
        endPanelGift.onClick.AddListener(OnClickEndPanel);
        guidePanelGift.onClick.AddListener(GuidePanelClick);
    }



    private void Start()
    {
        totalTime = TipManager.GameManager.LOAD.TimeOnLine;//赋值
        // A stored LastTime means a gift was claimed before; without one the gift starts unlocked
        // in the else branch.
        if (PlayerPrefs.GetString("LastTime") != string.Empty && PlayerPrefs.GetString("LastDay") != null)
        {
            isFirstGetIt = false;

            //取得玩家最后一次在线时间
            string lastOnLineTime = PlayerPrefs.GetString("LastTime");
            //取得玩家最后一次上线日期
            string lastOnLineDay = PlayerPrefs.GetString("LastDay");

            // DateTime.Parse throws on a stored value it cannot read, which stops Start before any
            // button state is set.
            System.DateTime dtLastOnLine = System.DateTime.Parse(lastOnLineTime, CultureInfo.InvariantCulture);
            System.DateTime dtLastOnLineDay = System.DateTime.Parse(lastOnLineDay, CultureInfo.InvariantCulture);

            // The claim time is stored as two strings, a long time and a short date, so the date
            // of one is joined to the time of day of the other to rebuild the claim moment. Both
            // are written and parsed with the invariant culture, so a culture change between runs
            // still reads them.
            System.DateTime dtLastGet = dtLastOnLineDay.Date + dtLastOnLine.TimeOfDay;
            // Whole seconds since the last claim, truncated. Example with offest 60: a claim at
            // 10:00:00 and now 10:00:45 on the same day gives 45, so 15 seconds remain; a claim a
            // day earlier at the same time gives 86400 and unlocks the gift. A claim moment later
            // than now gives a negative value and a wait longer than offest.
            int intervalTime = (int)(System.DateTime.Now - dtLastGet).TotalSeconds;
            if (intervalTime >= offest)
            {
                // TimeOnLine is set back to a full interval and saved while the gift waits to be
                // claimed.
                TipManager.GameManager.LOAD.TimeOnLine = offest;
                TipManager.GameManager.SAVE_JSON();
                // On every button the first child is hidden while the gift can be claimed and
                // shown after a claim; the DOTweenAnimation with id 0 is restarted when the gift
                // unlocks and paused on a claim.
                gift.transform.GetChild(0).gameObject.SetActive(false);
                gift.transform.Find("eff").gameObject.SetActive(true);
                endPanelGift.transform.GetChild(0).gameObject.SetActive(false);
                endPanelGift.transform.Find("eff (2)").gameObject.SetActive(true);
                guidePanelGift.transform.GetChild(0).gameObject.SetActive(false);
                gift.transform.GetComponent<DOTweenAnimation>().DORestartById("0");
                endPanelGift.transform.GetComponent<DOTweenAnimation>().DORestartById("0");
                guidePanelGift.transform.GetComponent<DOTweenAnimation>().DORestartById("0");
                gift.GetComponent<Button>().interactable = true;
                endPanelGift.GetComponent<Button>().interactable = true;
                guidePanelGift.GetComponent<Button>().interactable = true;
                giftTimeText.text = string.Empty;
                endPanelGiftTimeText.text = string.Empty;
                guidePanelGiftTimeText.text = string.Empty;
                isStart = false;
            }
            else if (intervalTime < offest)
            {
                // Only the main and end panel effects are switched here and in Update; the guide
                // panel effect changes only on a claim or when the countdown ends.
                gift.transform.Find("eff").gameObject.SetActive(false);
                endPanelGift.transform.Find("eff (2)").gameObject.SetActive(false);
                // The remaining seconds are saved and copied into totalTime, so the countdown text
                // resumes where the wait actually stands.
                TipManager.GameManager.LOAD.TimeOnLine = offest - intervalTime;
                TipManager.GameManager.SAVE_JSON();
                totalTime = TipManager.GameManager.LOAD.TimeOnLine;
                gift.GetComponent<Button>().interactable = false;
                endPanelGift.GetComponent<Button>().interactable = false;
                guidePanelGift.GetComponent<Button>().interactable = false;
                isStart = true;
            }

        }
        else
        {
            // No claim is saved yet, so all three buttons are made claimable at once and no
            // countdown runs.
            isFirstGetIt = true;
            gift.transform.GetChild(0).gameObject.SetActive(false);
            endPanelGift.transform.GetChild(0).gameObject.SetActive(false);
            guidePanelGift.transform.GetChild(0).gameObject.SetActive(false);
            gift.transform.GetComponent<DOTweenAnimation>().DORestartById("0");
            endPanelGift.transform.GetComponent<DOTweenAnimation>().DORestartById("0");
            guidePanelGift.transform.GetComponent<DOTweenAnimation>().DORestartById("0");
            giftTimeText.text = string.Empty;
            endPanelGiftTimeText.text = string.Empty;
            guidePanelGiftTimeText.text = string.Empty;
            gift.GetComponent<Button>().interactable = true;
            endPanelGift.GetComponent<Button>().interactable = true;
            guidePanelGift.GetComponent<Button>().interactable = true;
            isStart = false;
        }


    }

    /// <summary>
    /// 点击免费金币礼包界面
    /// </summary>
    private void OnClikGift()
    {
        // The three click handlers run the same steps; they differ only in the button the 300
        // coins fly from and, for the guide panel, an extra UIManager call at the end.
        giftEffect.SetActive(false);
        endPanelGiftEffect.SetActive(false);
        guidePanelGiftEffect.SetActive(false);
        endPanelGift.GetComponent<Button>().interactable = false;
        guidePanelGift.GetComponent<Button>().interactable = false;
        gift.GetComponent<Button>().interactable = false;
        // The claim moment is stored as the invariant long time (HH:mm:ss) and short date
        // (MM/dd/yyyy), which Start parses back and joins.
        PlayerPrefs.SetString("LastTime", System.DateTime.Now.ToString("T", CultureInfo.InvariantCulture)); //玩家领取时的时间
        PlayerPrefs.SetString("LastDay", System.DateTime.Now.ToString("d", CultureInfo.InvariantCulture));
        endPanelGift.transform.GetChild(0).gameObject.SetActive(true);
        endPanelGift.transform.GetComponent<DOTweenAnimation>().DOPause();
        gift.transform.GetChild(0).gameObject.SetActive(true);
        gift.transform.GetComponent<DOTweenAnimation>().DOPause();
        guidePanelGift.transform.GetChild(0).gameObject.SetActive(true);
        guidePanelGift.transform.GetComponent<DOTweenAnimation>().DOPause();
        // totalTime drives the on-screen countdown and TimeOnLine the saved one; both restart from
        // offest.
        totalTime = offest;//间隔时间
        TipManager.GameManager.LOAD.TimeOnLine = offest;
        TipManager.GameManager.SAVE_JSON();
        CoinFlyTweer._instance.FlyCoinFunc(300, gift.transform, false);//金币飘起动画
        isStart = true; //开始倒计时

        Analytics.Instance.Send("Button_2:Time_Gift");
    }
    /// <summary>
    /// 点击结束界面的免费金币
    /// </summary>
    private void OnClickEndPanel()
    {
        giftEffect.SetActive(false);
        endPanelGiftEffect.SetActive(false);
        guidePanelGiftEffect.SetActive(false);
        endPanelGift.GetComponent<Button>().interactable = false;
        guidePanelGift.GetComponent<Button>().interactable = false;
        gift.GetComponent<Button>().interactable = false;
        PlayerPrefs.SetString("LastTime", System.DateTime.Now.ToString("T", CultureInfo.InvariantCulture)); //玩家领取时的时间
        PlayerPrefs.SetString("LastDay", System.DateTime.Now.ToString("d", CultureInfo.InvariantCulture));
        endPanelGift.transform.GetChild(0).gameObject.SetActive(true);
        endPanelGift.transform.GetComponent<DOTweenAnimation>().DOPause();
        gift.transform.GetChild(0).gameObject.SetActive(true);
        gift.transform.GetComponent<DOTweenAnimation>().DOPause();
        guidePanelGift.transform.GetChild(0).gameObject.SetActive(true);
        guidePanelGift.transform.GetComponent<DOTweenAnimation>().DOPause();
        totalTime = offest;//间隔时间
        TipManager.GameManager.LOAD.TimeOnLine = offest;
        TipManager.GameManager.SAVE_JSON();
        CoinFlyTweer._instance.FlyCoinFunc(300, endPanelGift.transform, false);//金币飘起动画
        isStart = true; //开始倒计时

        Analytics.Instance.Send("Button_2:Time_Gift");
    }

    private void GuidePanelClick()
    {
        giftEffect.SetActive(false);
        endPanelGiftEffect.SetActive(false);
        guidePanelGiftEffect.SetActive(false);
        endPanelGift.GetComponent<Button>().interactable = false;
        guidePanelGift.GetComponent<Button>().interactable = false;
        gift.GetComponent<Button>().interactable = false;
        PlayerPrefs.SetString("LastTime", System.DateTime.Now.ToString("T", CultureInfo.InvariantCulture)); //玩家领取时的时间
        PlayerPrefs.SetString("LastDay", System.DateTime.Now.ToString("d", CultureInfo.InvariantCulture));
        endPanelGift.transform.GetChild(0).gameObject.SetActive(true);
        endPanelGift.transform.GetComponent<DOTweenAnimation>().DOPause();
        gift.transform.GetChild(0).gameObject.SetActive(true);
        gift.transform.GetComponent<DOTweenAnimation>().DOPause();
        guidePanelGift.transform.GetChild(0).gameObject.SetActive(true);
        guidePanelGift.transform.GetComponent<DOTweenAnimation>().DOPause();
        totalTime = offest;//间隔时间
        TipManager.GameManager.LOAD.TimeOnLine = offest;
        TipManager.GameManager.SAVE_JSON();
        CoinFlyTweer._instance.FlyCoinFunc(300, guidePanelGift.transform, false);//金币飘起动画
        isStart = true; //开始倒计时

        Analytics.Instance.Send("Button_2:Time_Gift");
        // Only this handler also calls GuidePanelWaitForTime on the UIManager, here with 1 and
        // 0.5.
        TipManager.UIManager.GuidePanelWaitForTime(1, 0.5f);
    }

    /// <summary>
    /// 下次登录的时间显示
    /// </summary>
    private void UpdateNextSingInShow()
    {
        // The float is cast to int before each division, so fractions are dropped. Example:
        // totalTime 3725.6 gives 3725, hour 1, minute 2, second 5, shown as 01:02:05.
        totalTime -= Time.deltaTime;

        hour = (int)totalTime / 3600;
        minute = ((int)totalTime - hour * 3600) / 60;
        second = (int)totalTime - hour * 3600 - minute * 60;

        giftTimeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, second);
        endPanelGiftTimeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, second);
        guidePanelGiftTimeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, second);

        // On reaching zero the gift unlocks on all three buttons and totalTime goes back to
        // offest. mytime is cleared so the next countdown waits a full second before its first
        // save.
        if (totalTime <= 0f) //倒计时结束可以领取了
        {
            isStart = false;
            gift.GetComponent<Button>().interactable = true;
            endPanelGift.GetComponent<Button>().interactable = true;
            guidePanelGift.GetComponent<Button>().interactable = true;
            totalTime = offest;
            gift.transform.GetChild(0).gameObject.SetActive(false);
            endPanelGift.transform.GetChild(0).gameObject.SetActive(false);
            guidePanelGift.transform.GetChild(0).gameObject.SetActive(false);
            gift.transform.GetComponent<DOTweenAnimation>().DORestartById("0");
            endPanelGift.transform.GetComponent<DOTweenAnimation>().DORestartById("0");
            guidePanelGift.transform.GetComponent<DOTweenAnimation>().DORestartById("0");
            giftTimeText.text = string.Empty;
            endPanelGiftTimeText.text = string.Empty;
            guidePanelGiftTimeText.text = string.Empty;
            mytime = 0f;
            giftEffect.SetActive(true);
            endPanelGiftEffect.SetActive(true);
            guidePanelGiftEffect.SetActive(true);
        }

    }
    /// <summary>
    /// 第二次打开用的倒计时
    /// </summary>
    private void Update()
    {
        // Runs every frame; the effect objects are looked up by name and set each frame, off while
        // counting and on otherwise.
        if (isStart)
        {
            gift.transform.Find("eff").gameObject.SetActive(false);
            endPanelGift.transform.Find("eff (2)").gameObject.SetActive(false);
            mytime += Time.deltaTime;
            if (mytime >= 1f)
            {
                mytime = 0f;
                // Lowers the saved remaining seconds by one and writes the save at most once a
                // second, keeping it near totalTime.
                TipManager.GameManager.LOAD.TimeOnLine--;
                TipManager.GameManager.SAVE_JSON();
            }

            UpdateNextSingInShow();
        }
        else
        {
            gift.transform.Find("eff").gameObject.SetActive(true);
            endPanelGift.transform.Find("eff (2)").gameObject.SetActive(true);
        }
    }

}
