using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 购买道具，获取道具信息，设置内购VIP会员一系列操作
/// RechargeManager.Instance.ShopPriceShow();游戏内部调用
/// </summary>
public class RechargeManager : MonoBehaviour
{
    private static RechargeManager _instance;
    public static RechargeManager Instance
    {
        get
        {
            return _instance;
        }
    }
    public Text NoadsPrice;//remove ads 价格
    public Text NoadsShortName;//remove ads 简称

    public Text WeekPrice;//订阅周价格
    public Text MonthPrice;//订阅周月价格
    public Text YearPrice;//订阅周年价格 

    private Button Btn_noADS;
    private Button Get500CoinByVedioButton;

    private Button Btn_VIP_Week;
    private Button Btn_VIP_Month;
    private Button Btn_VIP_Year;

    public bool isHaveStoreInfo = false;
    private bool isNoads = false;
    public GameObject ADSUIObj;              //NO ADS界面
    public GameObject ReBuyObj;              //血炎进入界面

    public GameObject  VIPWindow;            //vip购买窗口
    public GameObject VIPWindowBG;           //vip购买窗口背景
    public bool isClik = true;

    public List<StoreShopInfo> StoreShopInfoList = new List<StoreShopInfo>();//可以购买道具的总数

    private long ExpireDateTime = 0;           //服务器时间
    private long lastExpireDateTime = 0;
    private bool isvip;
    public bool IsWeekVipForAndroid = false;          //安卓买周vip
    public bool IsMonthVipForAndroid = false;         //安卓买月vip
    public bool IsYearVipForAndroid = false;          //安卓买年vip
    private long expireDate;
    private long netData;

    public int enterCount = 0;
    private void Awake()
    {
        _instance = this;
        StoreShopInfoList.Clear();

        Btn_noADS = this.transform.Find("Shop/TopUp/BG_3/Skin/Prop_3/Image").GetComponent<Button>();
        Get500CoinByVedioButton = this.transform.Find("Shop/TopUp/BG_3/Skin/Prop_2/Image").GetComponent<Button>();
        Btn_VIP_Week = this.transform.Find("SubScriptionWindow/WeekButton").GetComponent<Button>();
        Btn_VIP_Month = this.transform.Find("SubScriptionWindow/MonthButton").GetComponent<Button>();
        Btn_VIP_Year = this.transform.Find("SubScriptionWindow/YearButton").GetComponent<Button>();

        //链接商店购买事件
        Btn_noADS.onClick.AddListener(OnClickNoADS);

        Get500CoinByVedioButton.onClick.AddListener(OnClikGetCoinByVedio);

        Btn_VIP_Week.onClick.AddListener(OnClikBtn_VIP_Week);
        Btn_VIP_Month.onClick.AddListener(OnClikBtn_VIP_Month);
        Btn_VIP_Year.onClick.AddListener(OnClikBtn_VIP_Year);
    }
    void Update()
    {
        if (isHaveStoreInfo)
        {
            ShopPriceShow();
        }
        if (isNoads)
        {
            ADSUIObj.SetActive(false);
            ReBuyObj.SetActive(false);
            isNoads = false;
        }
        if (isvip)
        {
            TallaFen.Tools.IAP.IxlatorIAPSDK.removeBanner();//移除所有广告
            VIPWindowBG.GetComponent<DG.Tweening.DOTweenAnimation>().DOPlayBackwards();
            VIPWindow.GetComponent<DG.Tweening.DOTweenAnimation>().DOPlayBackwards();

            isvip = false;
        }
    }

    /// <summary>
    /// 更新货币即时价格
    /// </summary>
    public void ShopPriceShow()
    {
        for (int i = 0; i < StoreShopInfoList.Count; i++)
        {
            switch (StoreShopInfoList[i].Purchaseid)
            {
                case ("com.fentaria.ball.holyshot.noads"):
                    NoadsPrice.text = StoreShopInfoList[i].Productprice.ToLower();
                    NoadsShortName.text =StoreShopInfoList[i].CurName.ToLower();
                    break;
                case ("com.fentaria.ball.holyshot.week"):
                    WeekPrice.text = (StoreShopInfoList[i].CurName + "" + StoreShopInfoList[i].Productprice).ToLower();
                    break;
                case ("com.fentaria.ball.holyshot.month"):
                    MonthPrice.text = (StoreShopInfoList[i].CurName + "" + StoreShopInfoList[i].Productprice).ToLower();
                    break;
                case ("com.fentaria.ball.holyshot.year"):
                    YearPrice.text = (StoreShopInfoList[i].CurName + "" + StoreShopInfoList[i].Productprice).ToLower();
                    break;
                default:
                    break;
            }
        }

        isHaveStoreInfo = false;
    }
    /// <summary>
    /// 点击开启应用去广告
    /// </summary>
    private void OnClickNoADS()
    {
        if (TipManager.UIManager.IsGuidePanelClick) return;
        TipManager.UIManager.OnClikSounds();
        Analytics.Instance.Send("Button_2:Shop_NoAds");
        IxlaTorSdkMgr.Instance.Buy("com.fentaria.ball.holyshot.noads", 0);  

    }

    #region 看视频添加500金币
    /// <summary>
    /// 点击里看视频获得500金币
    /// </summary>
    public void OnClikGetCoinByVedio()
    {
        if (TipManager.UIManager.IsGuidePanelClick) return;
        TipManager.UIManager.OnClikSounds();
        Analytics.Instance.Send("Button_2:Shop_Video");
        IxlaTorSdkMgr.Instance.OnBackVideoAdsFinish = LookVedioFor500GoldSucessCallBack;
        IxlaTorSdkMgr.Instance.OnBackVideoAdsFail = LookVedioFor500GoldFailCallBack;
        if (IxlaTorSdkMgr.Instance.IsAdsReady(IxlaTorSdkMgr.Instance.VideoAdsName[0], AdsType.Video))
        {
            TipManager.GameManager.audioType = AudioType.Mute;
            Time.timeScale = 0;
            IxlaTorSdkMgr.Instance.PlayAds(IxlaTorSdkMgr.Instance.VideoAdsName[0], AdsType.Video);
        }
        else
        {
            Time.timeScale = 1;
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional || Application.systemLanguage == SystemLanguage.Chinese)
            {
                TipManager.UIManager.ReminderActive("现在不可用");
            }
            else
            {
                TipManager.UIManager.ReminderActive("not available now");
            }
        }
    }
    private void LookVedioFor500GoldSucessCallBack()
    {
        TipManager.GameManager.audioType = AudioType.Nomal;
        Time.timeScale = 1;
        StartCoroutine(Wait_IE());
        CoinFlyTweer._instance.FlyCoinFunc(200, Get500CoinByVedioButton.transform, false);
        int day = PlayerPrefs.GetInt("Day");//第一天
        int month = PlayerPrefs.GetInt("Mouth");
        int year = PlayerPrefs.GetInt("Year");

        DateTime data = DateTime.Now;
        int dayNow = data.Day;//第二  最近的一天
        int monthNow = data.Month;
        int yearNow = data.Year;

        int AllDayNow = yearNow * 365 + monthNow * 30 + dayNow;
        int AllDay = year * 365 + month * 30 + day;
        int DayDiffer = AllDayNow - AllDay;

        int lastCoverDay = PlayerPrefs.GetInt("DayVale");
        if (DayDiffer > lastCoverDay)
        {
            Analytics.Instance.Send("Process_1:Cover");
            PlayerPrefs.SetInt("DayVale", DayDiffer);
        }

        Analytics.Instance.Send("Ads_02:Shop_Video");
        if (DayDiffer == 0)
        {
            Analytics.Instance.Send("Video:Day:1001:Shop_Video");
        }
        else if (DayDiffer == 1)
        {
            Analytics.Instance.Send("Video:Day:2001:Shop_Video");
        }
        else if (DayDiffer == 2)
        {
            Analytics.Instance.Send("Video:Day:3001:Shop_Video");
        }
        else if (DayDiffer == 3)
        {
            Analytics.Instance.Send("Video:Day:4001:Shop_Video");
        }
        else if (DayDiffer == 4)
        {
            Analytics.Instance.Send("Video:Day:5001:Shop_Video");
        }
        else if (DayDiffer == 5)
        {
            Analytics.Instance.Send("Video:Day:6001:Shop_Video");
        }
        else if (DayDiffer == 6)
        {
            Analytics.Instance.Send("Video:Day:7001:Shop_Video");
        }

        if (TipManager.GameManager.isTheSendDay)
        {
            int LookCount = PlayerPrefs.GetInt(" LookRewardVideo");
            LookCount++;
            PlayerPrefs.SetInt(" LookRewardVideo", LookCount);
          
            if (PlayerPrefs.GetInt(" LookRewardVideo") >= 3)
            {
                Analytics.Instance.sendTenjing("2thday_3rv_completed");
                TipManager.GameManager.isTheSendDay = false;
            }
        }
    }
    private void LookVedioFor500GoldFailCallBack()
    {
        Debug.Log("没有拉倒广告");
        TipManager.GameManager.audioType = AudioType.Nomal;
        Time.timeScale = 1;
    }
    #endregion

    #region vip会员相关
    /// <summary>
    /// 点击开启VIP会员-周
    /// </summary>
    private void OnClikBtn_VIP_Week()
    {

        TipManager.UIManager.OnClikSounds();
        TipManager.UIManager.IsNeedSet = true;
        if (TipManager.UIManager.IsVIPPlayer)
        {
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional || Application.systemLanguage == SystemLanguage.Chinese)
            {
                TipManager.UIManager.ReminderActive("您已经是vip玩家!");
            }
            else
            {
                TipManager.UIManager.ReminderActive("you are already a vip player!");
            }

        }
        else
        {
            if (!isClik)
            {
                if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional || Application.systemLanguage == SystemLanguage.Chinese)
                {
                    TipManager.UIManager.ReminderActive("操作频繁!");
                }
                else
                {
                    TipManager.UIManager.ReminderActive("frequent operation!");
                }
            }
            else
            {
                StartCoroutine(Wait_IE());
            }
            Analytics.Instance.Send("Button_2:Btn_VIP_Week");
            IxlaTorSdkMgr.Instance.Buy("com.fentaria.ball.holyshot.week", 2);
        }
    }
    /// <summary>
    /// 点击开启VIP会员-月
    /// </summary>
    private void OnClikBtn_VIP_Month()
    {
         TipManager.UIManager.OnClikSounds();
        TipManager.UIManager.IsNeedSet = true;
        if (TipManager.UIManager.IsVIPPlayer)
        {
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional || Application.systemLanguage == SystemLanguage.Chinese)
            {
                TipManager.UIManager.ReminderActive("您已经是vip玩家!");
            }
            else
            {
                TipManager.UIManager.ReminderActive("you are already a vip player!");
            }

        }
        else
        {
            if (!isClik)
            {
                if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional || Application.systemLanguage == SystemLanguage.Chinese)
                {
                    TipManager.UIManager.ReminderActive("操作频繁!");
                }
                else
                {
                    TipManager.UIManager.ReminderActive("frequent operation!");
                }
            }
            else
            {
                StartCoroutine(Wait_IE());
            }

            Analytics.Instance.Send("Button_2:Btn_VIP_Month");
            IxlaTorSdkMgr.Instance.Buy("com.fentaria.ball.holyshot.month", 2);
        }
    }
    /// <summary>
    /// 点击开启VIP会员-年
    /// </summary>
    private void OnClikBtn_VIP_Year()
    {
         TipManager.UIManager.OnClikSounds();
        TipManager.UIManager.IsNeedSet = true;
        if (TipManager.UIManager.IsVIPPlayer)
        {
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional || Application.systemLanguage == SystemLanguage.Chinese)
            {
                TipManager.UIManager.ReminderActive("您已经是vip玩家!");
            }
            else
            {
                TipManager.UIManager.ReminderActive("you are already a vip player!");
            }

        }
        else
        {
            if (!isClik)
            {
                if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional || Application.systemLanguage == SystemLanguage.Chinese)
                {
                    TipManager.UIManager.ReminderActive("操作频繁!");
                }
                else
                {
                    TipManager.UIManager.ReminderActive("frequent operation!");
                }
            }
            else
            {
                StartCoroutine(Wait_IE());
            }
            Analytics.Instance.Send("Button_2:Btn_VIP_Year");
            IxlaTorSdkMgr.Instance.Buy("com.fentaria.ball.holyshot.year", 2);
        }
    }
    private IEnumerator Wait_IE()
    {
        isClik = false;
        yield return new WaitForSeconds(1.5f);
        isClik = true;
    }
    #endregion 

    #region Android购买回调
#if UNITY_ANDROID
    /// <summary>
    /// 安卓购买成功回调
    /// </summary>
    public void BuySuccess(string pItemID, bool pSucceded, string pCurrencyName, string pRecipt, string pSignature, bool pRestoreFlag)
    {
        Debug.Log("进来啦 初始化回掉");
        int day = PlayerPrefs.GetInt("Day");//第一天
        int month = PlayerPrefs.GetInt("Mouth");
        int year = PlayerPrefs.GetInt("Year");

        DateTime data = DateTime.Now;
        int dayNow = data.Day;//第二  最近的一天
        int monthNow = data.Month;
        int yearNow = data.Year;

        int AllDayNow = yearNow * 365 + monthNow * 30 + dayNow;
        int AllDay = year * 365 + month * 30 + day;
        int DayDiffer = AllDayNow - AllDay;
        switch (pItemID)
        {
            case "com.fentaria.ball.holyshot.noads":
                if (!pSucceded)
                {
                    return;
                }
                Debug.Log("进来啦 初始化回掉 noads");

                PlayerPrefs.SetInt("NOADS", 1);
                isNoads = true;
                TallaFen.Tools.IAP.IxlatorIAPSDK.removeBanner();
                IxlaTorSdkMgr.Instance.UpdateAdsState();
                Analytics.Instance.sendTenjing("event_PURCHASE_PRICE_3");
                Analytics.Instance.Send("Shop:No_Ads");
                Analytics.Instance.Send("Shop:PurchaseTime:No_Ads:100" + (DayDiffer + 1));
                break;

            case "com.fentaria.ball.holyshot.week":
                Debug.Log("进来啦 初始化回掉 Week");
                if (TipManager.UIManager.IsNeedSet && pSucceded)
                {
                    Debug.Log("进来啦 初始化回掉IsNeedSet week");
                    PlayerPrefs.SetInt("VIPNOADS", 1);
                    isNoads = true;
                    isvip = true;
                    TipManager.UIManager.VIPWelfareEveryDay();
                }
                else
                {
                    IsWeekVipForAndroid = pSucceded;
                    enterCount++;
                    if (enterCount == 3)
                    {
                        TipManager.UIManager.IsVIPForAndroid();
                    }
                }
                break;

            case "com.fentaria.ball.holyshot.month":
                Debug.Log("进来啦 初始化回掉 month");
                if (TipManager.UIManager.IsNeedSet && pSucceded)
                {
                    Debug.Log("进来啦 初始化回掉IsNeedSet Month");
                    PlayerPrefs.SetInt("VIPNOADS", 1);
                    isNoads = true;
                    isvip = true;
                    TipManager.UIManager.VIPWelfareEveryDay();
                }
                else
                {
                    IsMonthVipForAndroid = pSucceded;
                    enterCount++;
                    if (enterCount == 3)
                    {
                        TipManager.UIManager.IsVIPForAndroid();
                    }
                }
                break;

            case "com.fentaria.ball.holyshot.year":               
                Debug.Log("进来啦 初始化回掉 year");
                if (TipManager.UIManager.IsNeedSet && pSucceded)
                {
                    Debug.Log("进来啦 初始化回掉IsNeedSet Year");
                    PlayerPrefs.SetInt("VIPNOADS", 1);
                    isNoads = true;
                    isvip = true;
                    TipManager.UIManager.VIPWelfareEveryDay();
                }
                else
                {
                    IsYearVipForAndroid = pSucceded;
                    enterCount++;
                    if (enterCount == 3)
                    {
                        TipManager.UIManager.IsVIPForAndroid();
                    }
                }
                break;

            default:
                break;
        }
    }
    /// <summary>
    /// 安卓购买失败回调
    /// </summary>
    public void BuyFailed(string pItemID, bool pSucceded, string pCurrencyName, string pRecipt, string pSignature, bool pRestoreFlag)
    {
        if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional || Application.systemLanguage == SystemLanguage.Chinese)
        {
            TipManager.UIManager.ReminderActive("购买失败！......");
        }
        else
        {
            TipManager.UIManager.ReminderActive("buy fail！...");
        }
    }
#endif
    #endregion

    #region 时间转换

    public long ConvertDateTimeToLong(System.DateTime time)
    {
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        return (long)(time - startTime).TotalSeconds;
    }

    #endregion
}
