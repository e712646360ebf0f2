/*
 * Bridges the game to IxlatorIAPSDK for in-app purchases and ads as a single object kept across
 * scene loads. Start runs InitSdk, which declares products, reads the stored ad-removal flag,
 * registers ad and purchase callbacks, sets up ad placements and requests prices. It also hides
 * the ad UI when a no-ads flag is stored. Replies arrive as delimited strings that are split,
 * checked and turned into StoreShopInfo entries or raised through purchaseReturned to
 * RechargeManager. Game code then uses IsAdsReady, PlayAds and Buy and subscribes to the OnBack*
 * delegates; Instance stays null until Awake has run.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using TallaFen.Tools.IAP;
/// <summary>
/// 20191209:正式版SDK
///此版本修改内容为：尽量降低对已适配项目的破坏性，以最小改动来实现适配
///1、剔除了多余的MonoBehavior，SdkMgr作为游戏入口之后，可以不依赖任何其他MonoBehavior，只要有这个脚本即可运行
///2、增加DonotDestroy逻辑
///3、增加多个插件的接口
/// </summary>
public class IxlaTorSdkMgr : MonoBehaviour
{
    /// <summary>
    /// Signature of the purchaseReturned event raised by OnPurchaseReturned and
    /// OnPurchaseReturnedIOS.
    /// </summary>
    public delegate void PuchaseDelegate(string pItemID, bool pSucceded, string pCurrencyName, string pRecipt, string pSignature, bool pRestoreFlag);

    /// <summary>
    /// Handler types for the public OnBack* fields; each site that invokes one checks it for null
    /// first, so an unassigned handler is simply skipped.
    /// </summary>
    public delegate void OnBackBuyHandler(string Result_s);
    public delegate void OnBackGetPriceHandler(string resalt_s);
    public delegate void OnBackVideoAdsStartHandler();
    public delegate void OnBackVideoAdsCloseHandler();
    public delegate void OnBackVideoAdsFinishHandler();
    public delegate void OnBackVideoAdsFailHandler();
    /// <summary>
    /// Product IDs in a fixed order: DeclareNoneConsumableProducts and the restore path in
    /// FromGetPrice_IxlatorBackBuy_Android both take index 0, and a restore of that ID turns ads
    /// off through UpdateAdsState.
    /// </summary>
    public string[] ShopLieBiao =
   {
        "com.fentaria.ball.holyshot.noads",
        "com.fentaria.ball.holyshot.week",
        "com.fentaria.ball.holyshot.month",
        "com.fentaria.ball.holyshot.year"
    };
    /// <summary>
    /// Filled by the IxlatorBackGetPrice_* handlers with one entry per successful price reply,
    /// duplicates included; InitSdk and GetStoreShopInfo empty it.
    /// </summary>
    public List<StoreShopInfo> StoreShopInfoList = new List<StoreShopInfo>();
    /// <summary>
    /// Set true by the first successful price reply; nothing in this class sets it back to false.
    /// </summary>
    [HideInInspector]
    public bool IsHadStoreInfo;//是否有商店信息

    private long lastExpireDateTime;
    /// <summary>
    /// ADSUIObj and ReBuyObj are hidden by InitSdk when a no-ads flag is stored, so both must be
    /// assigned whenever either flag can be 1.
    /// </summary>
    public GameObject ADSUIObj;
    public GameObject ReBuyObj;
    /// <summary>
    /// Banner height in pixels as reported by the SDK after banner setup; it stays 0 when the
    /// banner is skipped and is forced to 0 when there is no network.
    /// </summary>
    public int BannerH;//测试
    /// <summary>
    /// True when the stored AdsState is nonzero, which UpdateAdsState sets; InitAllAds then sets up
    /// only rewarded video.
    /// </summary>
    public bool IsHaveAds;
    /// <summary>
    /// Banner placement IDs, handed to the SDK as unmanaged strings.
    /// </summary>
    private string[] BannerAdsId ={
        "YOUR_BANNER_AD_UNIT_ID",
    };
    /// <summary>
    /// Tag names paired by index with VideoAdsId; the SDK receives the ID array's length as the
    /// count, so both arrays are kept the same length.
    /// </summary>
    public string[] VideoAdsName =
    {
      "VideoAdsName"
    };
    private string[] VideoAdsId =
    {
        "YOUR_REWARDED_VIDEO_AD_UNIT_ID",
    };
    /// <summary>
    /// Interstitial tag names, paired by index with InsertAdsId in the same way as the video
    /// arrays.
    /// </summary>
    public string[] InsertAdsName =
    {
      "InsertAdsName"
    };
    private string[] InsertAdsId =
    {
        "YOUR_INTERSTITIAL_AD_UNIT_ID",
    };
    //************************
    //下面为回调方法
    //*************************
    public OnBackBuyHandler OnBackBuy;

    /// <summary>
    /// Assigned to IxlatorBackGetPrice_Android by GetStoreShopInfo.
    /// </summary>
    public OnBackGetPriceHandler OnBackGetPrice;
    /// <summary>
    /// Start and Close are raised from the interstitial show and hide callbacks, while Finish and
    /// Fail come from the rewarded-video result callbacks.
    /// </summary>
    public OnBackVideoAdsStartHandler OnBackVideoAdsStart;
    public OnBackVideoAdsCloseHandler OnBackVideoAdsClose;
    public OnBackVideoAdsFinishHandler OnBackVideoAdsFinish;
    public OnBackVideoAdsFailHandler OnBackVideoAdsFail;

    private static PuchaseDelegate purchaseReturned_;
    /// <summary>
    /// Set only by the copy that survives Awake; OnPurchaseReturnedIOS reads it.
    /// </summary>
    private static IxlaTorSdkMgr mInstance = null;
    public static IxlaTorSdkMgr Instance
    {
        get { return mInstance; }
    }
    void Awake()
    {
        // The object must carry the "IxlaTorSdk" tag. Finding two tagged objects means a
        // persistent copy already exists from an earlier scene, so this new copy destroys itself
        // before claiming mInstance; on the first load the count is 1 and this copy is kept across
        // loads.
        GameObject[] obj = GameObject.FindGameObjectsWithTag("IxlaTorSdk");
        if (obj.Length == 2)
        {
            Destroy(this.gameObject);
            return;
        }
        DontDestroyOnLoad(this.gameObject);
        mInstance = this;
    }
    // Use this for initialization
    void Start()
    {
        InitSdk();
    }
    /// <summary>
    /// Order matters: CreateData sets IsHaveAds before InitAllAds reads it, and
    /// RegisterPurchaseCallBack names the reply handlers before GetAllItemPrice asks for prices.
    /// </summary>
    private void InitSdk()
    {
        StoreShopInfoList.Clear();
        DeclareItem();
        CreateData();
        initCallBackFunc();
        RegisterPurchaseCallBack();
        InitAllAds();
        GetAllItemPrice();
        GetStoreShopInfo();
        // A stored AdsState of 1 means the first product was restored earlier: the ad UI is
        // hidden, the banner removed and NOADS recorded.
        if (PlayerPrefs.GetInt("AdsState") == 1)
        {
            Debug.Log("**AdsState 恢复购买去广告");
            ADSUIObj.SetActive(false);
            ReBuyObj.SetActive(false);
            PlayerPrefs.SetInt("NOADS", 1);
            IxlatorIAPSDK.removeBanner();//测试
        }
        // VIPNOADS hides the same UI and banner but writes no flag of its own.
        if (PlayerPrefs.GetInt("VIPNOADS") == 1)
        {
            ADSUIObj.SetActive(false);
            ReBuyObj.SetActive(false);
            IxlatorIAPSDK.removeBanner();//测试
        }

    }
    private void CreateData()
    {
        // On first run the key is written as 0 so later reads find it; otherwise any nonzero
        // value, such as the 1 written by UpdateAdsState, makes IsHaveAds true.
        if (!PlayerPrefs.HasKey("AdsState"))
        {
            PlayerPrefs.SetInt("AdsState", 0);
            IsHaveAds = false;
        }

        else
        {
            int AdsStates = PlayerPrefs.GetInt("AdsState");
            IsHaveAds = AdsStates == 0 ? false : true;
        }
    }
    public void UpdateAdsState()
    {
        // Persists the ad-removal state; IsHaveAds changes at once, while the ad UI is only hidden
        // by InitSdk on a later start.
        PlayerPrefs.SetInt("AdsState", 1);
        IsHaveAds = true;
    }

    private void initCallBackFunc()
    {
        // Interstitial show and hide go to OnBigAdStartCallBack and OnBigAdCloseCallBack;
        // rewarded-video completion and failure go to the Finish and Fail handlers, which receive
        // the video tag but do not pass it on.
        IxlatorIAPSDK.setAdShowAndHideCallBack(this.gameObject.name, OnBigAdStartCallBack, OnBigAdCloseCallBack);
        IxlatorIAPSDK.setIncentivizedVedioCallBack(this.gameObject.name, OnRewardedVideoFinishCallBack, OnRewardedVideoFailCallBack);


    }

    #region  广告系统
    public void InitAllAds()
    {
        // With IsHaveAds true only rewarded video is set up; banner and interstitial placements
        // are skipped.
        if (IsHaveAds)
        {
            InitVideoAds();
        }

        else
        {
            InitBannerAds();
            InitVideoAds();
            InitInsertAds();
        }
    }

    public void InitBannerAds()
    {
        // All three flags must be 0. PlayerPrefs.GetInt returns 0 for a missing key, so a fresh
        // install sets up the banner, while any one flag at 1 skips it and leaves BannerH
        // unchanged.
        if (PlayerPrefs.GetInt("AdsState") == 0 && PlayerPrefs.GetInt("VIPNOADS") == 0 && PlayerPrefs.GetInt("NOADS") == 0)
        {
            Debug.Log("进来了Banner广告初始化");
            // Strings are copied to unmanaged memory because the SDK call takes pointer arrays
            // plus a count.
            IntPtr[] ptrPlacement = StringToIntPtr(BannerAdsId);
            IxlatorIAPSDK.initBannerCustom(ptrPlacement, ptrPlacement.Length, 1, 1);
            BannerH = IxlatorIAPSDK.getBannerHeightPx();
            // Offline, the reported height is discarded so callers laying out around the banner
            // get 0.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                BannerH = 0;
            }
        }

    }
    private void InitInsertAds()
    {
        IntPtr[] ptrTagName = StringToIntPtr(InsertAdsName);
        IntPtr[] ptrPlacement = StringToIntPtr(InsertAdsId);
        IxlatorIAPSDK.initIntersitialWithPlacement(ptrTagName, ptrPlacement, ptrPlacement.Length);
    }
    private void InitVideoAds()
    {
        IntPtr[] ptrTagName = StringToIntPtr(VideoAdsName);
        IntPtr[] ptrPlacement = StringToIntPtr(VideoAdsId);
        IxlatorIAPSDK.initRewardVideoWithPlacement(ptrTagName, ptrPlacement, ptrPlacement.Length);
    }

    #endregion



    //************************
    //item和price
    //*************************

    /*Android需申明非消耗性商品
     苹果不用申明*/
    private void DeclareNoneConsumableProducts()
    {
        // Declares only the first product ID as non-consumable; InitSdk uses DeclareItem instead,
        // which declares all four.
        string[] piids_noneConsumable = { ShopLieBiao[0]
                         };

        IxlatorIAPSDK.declareNoneConsumableProducts(piids_noneConsumable);
    }
    /// <summary>
    /// 获取当前金钱对应的商品价格
    /// </summary>
    void GetStoreShopInfo()
    {
        // Empties the local price list and routes OnBackGetPrice to the Android parser; it
        // requests nothing itself, since GetAllItemPrice has already asked for prices.
        StoreShopInfoList.Clear();
        OnBackGetPrice = IxlatorBackGetPrice_Android;
    }
    /// <summary>
    /// 申明商品
    /// </summary>
    void DeclareItem()
    {
        //苹果自动申明了  Android需手动申明
        string[] piids_NoneConsumable = {
           "com.fentaria.ball.holyshot.noads", "com.fentaria.ball.holyshot.week", "com.fentaria.ball.holyshot.month", "com.fentaria.ball.holyshot.year"
        };
        // All four IDs, subscriptions included, go through the non-consumable declaration.
        IxlatorIAPSDK.declareNoneConsumableProducts(piids_NoneConsumable);
    }
    void GetAllItemPrice()
    {
        // The first ID is requested as non-consumable and the other three as subscriptions, each
        // list passed to the SDK with its own count.
        string[] piids_NoneConsumable = {
           "com.fentaria.ball.holyshot.noads"
        };
        string[] piids_Subscription = {
           "com.fentaria.ball.holyshot.week", "com.fentaria.ball.holyshot.month", "com.fentaria.ball.holyshot.year"
        };
        IntPtr[] nonLabel = (StringToIntPtr(piids_NoneConsumable));
        IntPtr[] subscription = (StringToIntPtr(piids_Subscription));
        IxlatorIAPSDK.getAllProductsInfoNew(nonLabel, nonLabel.Length, subscription, subscription.Length);
    }



    /// <summary>
    /// 获得IOS价格回来
    /// </summary>
    /// <param name="ret_purchaseid"></param> 商品ID
    /// <param name="currencyshortname"></param> 货币符号
    /// <param name="productprice"></param> 价格
    /// <param name="ifgetproduct_success"></param> 是否成功
    private void IxlatorBackGetPrice_Ios(string ret_purchaseid, string currencyshortname, string productprice, int ifgetproduct_success)
    {
        // Rejects the reply when the ID or price is null or empty or the currency is null; an
        // empty currency is accepted. A success flag other than 1 is dropped without logging;
        // otherwise the entry is appended.
        Debug.Log("Buy:in IxlatorBackGetPrice()" + ret_purchaseid + currencyshortname + productprice + ifgetproduct_success);
        if (String.IsNullOrEmpty(ret_purchaseid) || currencyshortname == null || String.IsNullOrEmpty(productprice))
        {
            Debug.LogError("Invalid parameters on [getProductPriceCallBack]");
            return;
        }
        else
        {
            if (ifgetproduct_success != 1) return;

            if (IsHadStoreInfo == false)
            {
                IsHadStoreInfo = true;
            }

            StoreShopInfo info = new StoreShopInfo(ret_purchaseid, currencyshortname, productprice);
            StoreShopInfoList.Add(info);
        }
    }
    /// <summary>
    /// 获得安卓价格回来
    /// </summary>
    /// <param name="resultS"></param>
    private void IxlatorBackGetPrice_Android(string resultS)
    {
        // Expects "id:currency:price:flag". For "p1:USD:0.99:1" the four fields give an entry for
        // p1; a price or ID that itself contains ':' yields more than four fields and the reply is
        // dropped.
        Debug.Log("11111111111111getProductPriceCallBack:" + resultS);
        if (String.IsNullOrEmpty(resultS))
        {
            Debug.LogError("Invalid parameters on [getProductPriceCallBack]");
            return;
        }
        string[] param = resultS.Split(':');
        if (param == null) { return; }
        if (param.Length != 4) { return; }
        int num = 0;                                      //商品ID
        int num2 = (num + 1);         //货币符号
        int num3 = (num2 + 1);         //价格
        int num4 = (num3 + 1);         //是否成功
        string Purchaseid_android = param[num];     //商品ID
        string currencyshortname = param[num2];     //货币符号
        string productprice = param[num3];          //价格
        string ifgetproduct_s = param[num4];        //是否成功
        Debug.Log("11111111111111getProductPriceCallBack isSucceded:" + ifgetproduct_s);
        Debug.Log("Buy:in IxlatorBackGetPrice()" + Purchaseid_android + currencyshortname + productprice + ifgetproduct_s);
        // A flag that is not a number, such as "x", is logged and the reply ignored; -1 is only
        // the value before parsing.
        int ifgetproduct_success = -1;
        try
        {
            ifgetproduct_success = Convert.ToInt32(ifgetproduct_s);
        }
        catch
        {
            Debug.LogError("Invalid parameters on [getProductPriceCallBack]");
            return;
        }

        // Split never yields null elements, so an empty currency as in "p1::0.99:1" passes this
        // check and is stored as an empty string.
        if (String.IsNullOrEmpty(Purchaseid_android) || currencyshortname == null || String.IsNullOrEmpty(productprice))
        {
            Debug.LogError("Invalid parameters on [getProductPriceCallBack]");
            return;
        }
        else
        {
            if (ifgetproduct_success != 1) return;
            if (IsHadStoreInfo == false)
            {
                IsHadStoreInfo = true;
            }

            StoreShopInfo info = new StoreShopInfo(Purchaseid_android, currencyshortname, productprice);
            StoreShopInfoList.Add(info);
        }
    }
    /// <summary>
    /// Only logs; nothing is updated.
    /// </summary>
    private void IxlatorBackRestore_Ios(string purchaseid, int ifpurchase_success, int isRestore)
    {
        Debug.Log("无用回调");
    }
    /// <summary>
    /// 购买回调
    /// </summary>
    /// <param name="retstr"></param>
    public void BackBuy(string retstr)
    {
        // Passes the raw result string to OnBackBuy untouched, when a handler is set.
        if (OnBackBuy != null)
            OnBackBuy(retstr);
    }
    /// <summary>
    /// 获取价格回调
    /// </summary>
    /// <param name="retstr"></param>
    public void BackGetPrice(string retstr)
    {
        if (OnBackGetPrice != null)
        {
        }
    }
    /// <summary>
    /// 插屏广告开始 回调
    /// </summary>
    public void OnBigAdStartCallBack()
    {
        // Logs, then tells the subscriber that an interstitial has opened.
        Debug.Log("--------OnBigAdStartCallBack---------");
        if (OnBackVideoAdsStart != null)
            OnBackVideoAdsStart();
    }
    /// <summary>
    /// 插屏广告结束  回调
    /// </summary>
    public void OnBigAdCloseCallBack()
    {
        // Tells the subscriber that the interstitial has closed.
        if (OnBackVideoAdsClose != null)
            OnBackVideoAdsClose();
    }

    /// <summary>
    /// 视频广告打开之后会有一个回调用来发放奖励 回调
    /// </summary>
    /// <param name="videoTag"></param>
    public void OnRewardedVideoFinishCallBack(string videoTag)
    {
        // Raised for any video tag; handlers cannot tell placements apart because the tag is not
        // forwarded.
        Debug.Log("--------OnRewardedVideoFinishCallBack---------");
        if (OnBackVideoAdsFinish != null)
            OnBackVideoAdsFinish();

    }
    /// <summary>
    /// 视频广告播放失败后进行的回调(如果视频播放成功就不会走这个回调，走上面的接口进行发奖)
    /// </summary>
    /// <param name="videoTag"></param>
    public void OnRewardedVideoFailCallBack(string videoTag)
    {
        // The tag is dropped here too, so one failure handler serves every placement.
        Debug.Log("--------OnRewardedVideoFailCallBack---------");
        if (OnBackVideoAdsFail != null)
            OnBackVideoAdsFail();
    }

    /// <summary>
    /// Parses the same six-field ":::::" format as purchaseCallBack but acts only on restores: when
    /// the restore flag is 1 and the ID equals ShopLieBiao[0], it persists AdsState and removes the
    /// banner.
    /// </summary>
    private void FromGetPrice_IxlatorBackBuy_Android(string retstr)
    {
        Debug.Log("------------" + retstr);
        string strs = ":::::";
        // RemoveEmptyEntries drops empty fields, so a message with any empty field ends up with
        // fewer than six parts and is ignored.
        string[] valuse = retstr.Split(new string[] { (strs) }, StringSplitOptions.RemoveEmptyEntries);
        if (valuse == null)
            return;
        if (valuse.Length != 6) { return; }
        int position = 0;
        int position2 = position + 1;
        int position3 = position + 2;
        int position4 = position + 3;
        int position5 = position + 4;
        int position6 = position + 5;
        string ret_purchaseid = (valuse[position]);         //----- 1.商品ID
        string ifpurchase_s = (valuse[position2]);          //----- 2.是否购买成功
        string Receipt = (valuse[position3]);               //----- 3.Receipt 数据
        string Signature = (valuse[position4]);             //----- 4.Signature 数据
        string Signature_Store = valuse[position5];        //----- 5.商店签名 数据
        string IsRestore_s = (valuse[position6]);           //**** 6.是否是恢复  0为购买 1为恢复20180608添加**

        int ifpurchase_success = 0;                        //***购买是否成功 
        try
        {
            // Both numeric fields must parse; a non-numeric value logs the whole string and
            // abandons the message.
            ifpurchase_success = int.Parse(ifpurchase_s);
        }
        catch
        {
            Debug.LogError("Invalid params on [purchaseCallBack]:" + retstr);
            return;
        }

        int IsRestore = 0;             //是否是恢复  0为购买 1为恢复 默认为购买
        try
        {
            IsRestore = int.Parse(IsRestore_s);
        }
        catch
        {
            Debug.LogError("Invalid params on [purchaseCallBack]:" + retstr);
            return;
        }
        if (IsRestore == 1)
        {
            Debug.Log("Buy:获取非消耗型：" + ret_purchaseid + " 已购买调用，进行恢复");
            if (ret_purchaseid == (ShopLieBiao[0]))
            {
                UpdateAdsState();
                IxlatorIAPSDK.removeBanner();//测试
            }
        }
    }

    private void purchaseCallBack(string retstr)
    {
        Debug.Log("unity------------" + retstr);
        string strs = ":::::";
        // Same six-field format and parsing checks as FromGetPrice_IxlatorBackBuy_Android; here
        // every parsed message with a non-empty ID is raised, purchase or restore.
        string[] valuse = retstr.Split(new string[] { (strs) }, StringSplitOptions.RemoveEmptyEntries);
        if (valuse == null)
            return;
        if (valuse.Length != 6) { return; }
        int position = 0;
        int position2 = position + 1;
        int position3 = position + 2;
        int position4 = position + 3;
        int position5 = position + 4;
        int position6 = position + 5;
        string ret_purchaseid = (valuse[position]);         //----- 1.商品ID
        string ifpurchase_s = (valuse[position2]);          //----- 2.是否购买成功
        string Receipt = (valuse[position3]);               //----- 3.Receipt 数据
        string Signature = (valuse[position4]);             //----- 4.Signature 数据
        string Signature_Store = valuse[position5];        //----- 5.商店签名 数据
        string IsRestore_s = (valuse[position6]);           //**** 6.是否是恢复  0为购买 1为恢复20180608添加**

        int ifpurchase_success = 0;                        //***购买是否成功 
        try
        {
            ifpurchase_success = int.Parse(ifpurchase_s);
        }
        catch
        {
            Debug.LogError("Invalid params on [purchaseCallBack]:" + retstr);
            return;
        }

        int IsRestore = 0;             //是否是恢复  0为购买 1为恢复 默认为购买
        try
        {
            IsRestore = int.Parse(IsRestore_s);
        }
        catch
        {
            Debug.LogError("Invalid params on [purchaseCallBack]:" + retstr);
            return;
        }
        //参数检查
        if (string.IsNullOrEmpty(ret_purchaseid))
        {
            return;
        }

        // A success value of 1 means success and any other number failure; a restore flag of 1
        // marks a restore. The three text fields follow in the order receipt, signature, store
        // signature.
        bool sus = (ifpurchase_success == 1);
        OnPurchaseReturned(ret_purchaseid, sus, Receipt, Signature, Signature_Store, IsRestore == 1);
    }
    protected virtual void OnPurchaseReturned(string pItemID, bool pResult, string pCurrencyName, string pRecipt, string pSignature, bool pRestoreFlag)
    {
        // Raised only when something has subscribed; being virtual, a subclass can change how
        // results are dispatched.
        if (purchaseReturned != null)
        {
            purchaseReturned(pItemID, pResult, pCurrencyName, pRecipt, pSignature, pRestoreFlag);
        }
    }
    protected static void OnPurchaseReturnedIOS(string pItemID, bool pResult, string pCurrencyName, string pRecipt, string pSignature, bool pRestoreFlag)
    {
        // Static, so it routes through mInstance; calling it before Awake has run throws a
        // NullReferenceException.
        if (mInstance.purchaseReturned != null)
        {
            mInstance.purchaseReturned(pItemID, pResult, pCurrencyName, pRecipt, pSignature, pRestoreFlag);
        }
    }
    /// <summary>
    /// Gains one subscriber per RegisterPurchaseCallBack call.
    /// </summary>
    public event PuchaseDelegate purchaseReturned;

    /// <summary>
    /// 获取价格回来
    /// </summary>
    /// <param name="retstr"></param>
    private void getProductPriceCallBack(string retstr)
    {
        // Same "id:currency:price:flag" parsing as IxlatorBackGetPrice_Android, but the entry and
        // the has-info flag go to RechargeManager.Instance rather than this object's list, so
        // RechargeManager must exist when replies arrive.
        Debug.Log("11111111111111getProductPriceCallBack:" + retstr);
        if (String.IsNullOrEmpty(retstr))
        {
            Debug.LogError("Invalid parameters on [getProductPriceCallBack]");
            return;
        }
        string[] param = retstr.Split(':');
        if (param == null) { return; }
        if (param.Length != 4) { return; }
        int num = 0;                                      //商品ID
        int num2 = (num + 1);         //货币符号
        int num3 = (num2 + 1);         //价格
        int num4 = (num3 + 1);         //是否成功
        string Purchaseid_android = param[num];     //商品ID
        string currencyshortname = param[num2];     //货币符号
        string productprice = param[num3];          //价格
        string ifgetproduct_s = param[num4];        //是否成功
        Debug.Log("11111111111111getProductPriceCallBack isSucceded:" + ifgetproduct_s);
        int ifgetproduct_success = -1;
        try
        {
            ifgetproduct_success = Convert.ToInt32(ifgetproduct_s);
        }
        catch
        {
            Debug.LogError("Invalid parameters on [getProductPriceCallBack]");
            return;
        }

        if (String.IsNullOrEmpty(Purchaseid_android) || currencyshortname == null || String.IsNullOrEmpty(productprice))
        {
            Debug.LogError("Invalid parameters on [getProductPriceCallBack]");
            return;
        }
        else
        {
            if (ifgetproduct_success != 1) return;
            RechargeManager.Instance.isHaveStoreInfo = true;
            StoreShopInfo info = new StoreShopInfo(Purchaseid_android, currencyshortname, productprice);
            RechargeManager.Instance.StoreShopInfoList.Add(info);
        }
    }
    /// <summary>
    /// 启动SDK内部流程
    /// </summary>
    public void RegisterPurchaseCallBack()
    {

        // The handler names are passed as strings and this.name is the GameObject's name, so
        // renaming either method needs a matching change here.
        IxlatorIAPSDK.setPurchaseSuccCallBack_android(this.name, "purchaseCallBack", "getProductPriceCallBack");
        // Each call adds one more handler, so calling RegisterPurchaseCallBack twice would make
        // every result reach BuySuccess twice; InitSdk calls it once. Both outcomes forward the
        // full result, leaving success handling to RechargeManager.
        this.purchaseReturned += delegate (string mId, bool Sus, string CurrencyName, string Recipt, string si, bool RestoreFlag)
        {
            Debug.Log("unity--------" + mId + " " + Sus + " " + CurrencyName + " " + RestoreFlag);
            if (Sus)
            {
                RechargeManager.Instance.BuySuccess(mId, Sus, CurrencyName, Recipt, si, RestoreFlag);
            }
            else
            {
                RechargeManager.Instance.BuySuccess(mId, Sus, CurrencyName, Recipt, si, RestoreFlag);
            }
        };

    }
    /// <summary>
    /// 字符串转化成非托管类型
    /// </summary>
    /// <param name="S"></param>
    /// <returns></returns>
    IntPtr[] StringToIntPtr(string[] S)
    {
        // Returns one unmanaged ANSI copy per input string, in the same order and count; an empty
        // input gives an empty array.
        IntPtr[] tmpPtr = new IntPtr[S.Length];
        for (int i = 0; i < S.Length; i++)
        {
            tmpPtr[i] = Marshal.StringToCoTaskMemAnsi(S[i]);
        }
        return tmpPtr;
    }
    /// <summary>
    /// 恢复购买
    /// </summary>
    public void RestorePurchase()
    {

    }
    /// <summary>
    /// 判断广告是否已经准备好
    /// </summary>
    /// <param name="adsName">广告名称</param>
    /// <param name="type">广告类型 0-插屏 1-视频</param>
    /// <returns></returns>
    public bool IsAdsReady(string adsName, int type)
    {
        // Type 0 asks about an interstitial and AdsType.Video (1) about a rewarded video; the SDK
        // answers with an int where any nonzero value means ready. Any other type returns false.
        bool isAdsReady = false;
        if (type == 0)
        {
            int isReady = IxlatorIAPSDK.isBigAdAvailableWithPlacement(adsName);
            isAdsReady = isReady == 0 ? false : true;
        }
        else if (type == AdsType.Video)
        {
            int isReady = IxlatorIAPSDK.ifSucFetchIncentivizedVideoWithPlacement(adsName);
            isAdsReady = isReady == 0 ? false : true;
        }
        return isAdsReady;
    }
    /// <summary>
    /// 播放广告
    /// </summary>
    /// <param name="adsName">广告名称</param>
    /// <param name="type">广告类型 0-插屏 1-视频</param>
    public void PlayAds(string adsName, int type)
    {
        // Uses the same type codes as IsAdsReady, does not check readiness itself, and does
        // nothing for an unknown type.
        if (type == 0)
        {
            Debug.Log("进来拉调用播放插屏广告方法");
            IxlatorIAPSDK.showBigAdWithPlacement(adsName);
        }
        else if (type == AdsType.Video)
        {
            Debug.Log("进来拉调用播放激励视频广告方法");
            IxlatorIAPSDK.showIncentivizedVideoWithPlacement(adsName);
        }

    }


    public void Buy(string ShopId, int ShopType)
    {
        // Nothing comes back here; the outcome arrives later through the string callback named in
        // RegisterPurchaseCallBack. ShopType is passed to the SDK unchanged.
        IxlatorIAPSDK.purchase(ShopId, ShopType);
    }

}
/// <summary>
/// One price reply as received: ID, currency and price all remain strings, and the price is not
/// parsed.
/// </summary>
public class StoreShopInfo
{

    public string Purchaseid;
    public string CurName;
    public string Productprice;

    public StoreShopInfo(string tPurchaseid, string tCurName, string tProdutprice)
    {
        Purchaseid = tPurchaseid;
        CurName = tCurName;
        Productprice = tProdutprice;
    }

}
/// <summary>
/// 广告类型 0-插屏 1-视频
/// </summary>
public class AdsType
{
    /// <summary>
    /// Only the video code is named; interstitial is the literal 0 in IsAdsReady and PlayAds.
    /// </summary>
    public const int Video = 1;
}
