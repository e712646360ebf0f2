/*
 * Checks the purchase, ad and analytics wiring through IxlaTorSdkMgr against AdPlugInTest.
 * AdPlugInTest records products, banners, placements and events, and decides which purchases are
 * paid and which ads are loaded. StartGame builds the SDK manager, Analytics and the UI and
 * recharge managers on a fresh install, runs two frames, and keeps the first two store product ids
 * for the tests.
 */
using System.Collections.Generic;
using com.ixlator.adplugin;
using DG.Tweening;
using UnityEngine;
using Xunit;

public class SdkTests
{
    /// <summary>
    /// StartGame sets these for each test. xUnit creates a new instance of the class per test, so
    /// nothing leaks between tests.
    /// </summary>
    private UIManager ui;
    private RechargeManager recharge;
    private string NoAds, Week;

    /// <summary>The SDK, analytics and the UI managers started on a fresh install; the plugin's answers arrive on the second frame.</summary>
    private void StartGame()
    {
        Launch.Fresh();
        AdPlugInTest.Reset();
        new GameObject("Analytics").AddComponent<Analytics>();
        GameObject sdk = new GameObject("IxlaTorSdkMgr");
        sdk.tag = "IxlaTorSdk";
        sdk.AddComponent<IxlaTorSdkMgr>();
        GameObject canvas = new GameObject("Canvas");
        ui = canvas.AddComponent<UIManager>();
        recharge = canvas.AddComponent<RechargeManager>();
        recharge.ADSUIObj = new GameObject("NoAdsWindow");
        recharge.ReBuyObj = new GameObject("ReBuyWindow");
        recharge.VIPWindow = new GameObject("VIPWindow");
        recharge.VIPWindow.AddComponent<DOTweenAnimation>();
        recharge.VIPWindowBG = new GameObject("VIPWindowBG");
        recharge.VIPWindowBG.AddComponent<DOTweenAnimation>();
        Player.Run(2);
        NoAds = IxlaTorSdkMgr.Instance.ShopLieBiao[0];
        Week = IxlaTorSdkMgr.Instance.ShopLieBiao[1];
    }

    [Fact]
    public void FreshStartSetsUpTheStoreAndAdsAndTheUnpaidPlayerIsNotVip()
    {
        StartGame();

        Assert.Equal(IxlaTorSdkMgr.Instance.ShopLieBiao, AdPlugInTest.Products);
        Assert.NotNull(AdPlugInTest.Banner);
        Assert.Contains("InsertAdsName", AdPlugInTest.Placements);
        Assert.Contains("VideoAdsName", AdPlugInTest.Placements);
        Assert.Equal(3, recharge.enterCount);
        Assert.False(ui.IsVIPPlayer);
        Assert.True(recharge.ADSUIObj.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("VIPNOADS"));
    }

    [Fact]
    public void NoAdsIsGrantedOnlyOncePaid()
    {
        StartGame();

        // Buying before AdPlugInTest marks the product paid must change nothing: NOADS stays 0 and
        // the banner stays up. Once the product is marked paid, the same Buy sets NOADS and
        // AdsState, drops the banner, hides the window and sends both analytics events.
        IxlaTorSdkMgr.Instance.Buy(NoAds, 0);
        Player.Run(2);
        Assert.Equal(0, PlayerPrefs.GetInt("NOADS"));
        Assert.NotNull(AdPlugInTest.Banner);

        AdPlugInTest.MarkPaid(NoAds);
        IxlaTorSdkMgr.Instance.Buy(NoAds, 0);
        Player.Run(2);
        Assert.Equal(1, PlayerPrefs.GetInt("NOADS"));
        Assert.Equal(1, PlayerPrefs.GetInt("AdsState"));
        Assert.Null(AdPlugInTest.Banner);
        Assert.False(recharge.ADSUIObj.activeSelf);
        Assert.Contains("event_PURCHASE_PRICE_3", AdPlugInTest.TenjinEvents);
        Assert.Contains("Shop:No_Ads", AdPlugInTest.GameAnalyticsEvents);
    }

    [Fact]
    public void VipFromTheWindowIsGrantedOnlyOncePaid()
    {
        StartGame();
        ui.IsNeedSet = true;

        // Buy with index 2, the VIP window path, likewise needs a paid product, and IsNeedSet is
        // turned on before it. Once paid, it sets the VIP prefs, stores 3 in GetBallSkinCount and
        // removes the banner.
        IxlaTorSdkMgr.Instance.Buy(Week, 2);
        Player.Run(2);
        Assert.False(ui.IsVIPPlayer);
        Assert.Equal(0, PlayerPrefs.GetInt("VIPNOADS"));

        AdPlugInTest.MarkPaid(Week);
        IxlaTorSdkMgr.Instance.Buy(Week, 2);
        Player.Run(2);
        Assert.True(ui.IsVIPPlayer);
        Assert.Equal(1, PlayerPrefs.GetInt("VIPNOADS"));
        Assert.Equal(1, PlayerPrefs.GetInt("IsVIP"));
        Assert.Equal(3, PlayerPrefs.GetInt("GetBallSkinCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("isNeedVIPCoin"));
        Assert.Null(AdPlugInTest.Banner);
    }

    [Fact]
    public void AdsPlayOnlyWhenLoaded()
    {
        StartGame();
        IxlaTorSdkMgr sdk = IxlaTorSdkMgr.Instance;
        string video = sdk.VideoAdsName[0], interstitial = sdk.InsertAdsName[0];
        List<string> calls = new List<string>();
        sdk.OnBackVideoAdsFinish = () => calls.Add("finish");
        sdk.OnBackVideoAdsFail = () => calls.Add("fail");
        sdk.OnBackVideoAdsStart = () => calls.Add("start");
        sdk.OnBackVideoAdsClose = () => calls.Add("close");

        // With nothing loaded, neither ad is ready, and playing both yields a single fail callback
        // and none for the interstitial. After LoadAd both ads are ready, and on the next frame
        // the callbacks arrive as finish, start, close.
        Assert.False(sdk.IsAdsReady(video, AdsType.Video));
        Assert.False(sdk.IsAdsReady(interstitial, 0));
        sdk.PlayAds(video, AdsType.Video);
        sdk.PlayAds(interstitial, 0);
        Player.Frame();
        Assert.Equal(new[] { "fail" }, calls);

        calls.Clear();
        AdPlugInTest.LoadAd(video);
        AdPlugInTest.LoadAd(interstitial);
        Assert.True(sdk.IsAdsReady(video, AdsType.Video));
        Assert.True(sdk.IsAdsReady(interstitial, 0));
        sdk.PlayAds(video, AdsType.Video);
        sdk.PlayAds(interstitial, 0);
        Player.Frame();
        Assert.Equal(new[] { "finish", "start", "close" }, calls);
    }

    [Fact]
    public void AnalyticsReachesBothEventStreams()
    {
        Launch.Fresh();
        AdPlugInTest.Reset();
        Analytics analytics = new GameObject("Analytics").AddComponent<Analytics>();

        // Send goes only to the GameAnalyticsEvents list and sendTenjing only to the TenjinEvents
        // list.
        analytics.Send("Button_2:Shop_Video");
        analytics.sendTenjing("event_login_2");

        Assert.Equal(new[] { "Button_2:Shop_Video" }, AdPlugInTest.GameAnalyticsEvents);
        Assert.Equal(new[] { "event_login_2" }, AdPlugInTest.TenjinEvents);
    }

    /// <summary>
    /// Each report follows the product id and is split on ":::::". Only the third row has all six
    /// fields with a status of 1. The first stops after the receipt and the second has "yes" where
    /// the 1 stands, so neither of those grants VIP.
    /// </summary>
    [Theory]
    [InlineData(":::::1:::::receipt", false)]
    [InlineData(":::::yes:::::receipt:::::signature:::::store:::::0", false)]
    [InlineData(":::::1:::::receipt:::::signature:::::store:::::0", true)]
    public void OnlyAWellFormedPurchaseReportGrantsVip(string report, bool granted)
    {
        StartGame();
        ui.IsNeedSet = true;

        // The report is delivered by SendMessage to the object found by name, so purchaseCallBack
        // runs at once without waiting for a frame.
        GameObject.Find("IxlaTorSdkMgr").SendMessage("purchaseCallBack", Week + report);

        Assert.Equal(granted, ui.IsVIPPlayer);
    }
}
