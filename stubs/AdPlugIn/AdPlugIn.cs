// Stand-in for the Android ads, billing and analytics plugin that IxlatorIAPSDK reaches as the Java
// class com.ixlator.adplugin.AdPlugIn. It is not rebuilt: billing answers unpaid, no ad is loaded,
// the store knows no prices, and analytics events are recorded and logged. Answers go to the
// receivers that subscribeUnityCallBackFunctions registered, as UnitySendMessage sends them: on the
// next frame, as GameObject.Find(name).SendMessage(method, text). Only a test's own calls on
// AdPlugInTest may mark an item paid, give a price or load an ad.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.ixlator.adplugin
{
    public static class AdPlugIn
    {
        // The callback indices, as IxlatorIAPSDK numbers them.
        private const int FETCH_PRICE = 1;
        private const int PURCHASE = 2;
        private const int ADS_SHOW = 6;
        private const int ADS_HIDE = 7;
        private const int REWARDADS_FINISHED = 10;
        private const int REWARDADS_INTERRUPT = 11;

        public static void subscribeUnityCallBackFunctions(int callbackindex, string gameobjectname, string metholdname)
        {
            AdPlugInTest.receivers[callbackindex] = new[] { gameobjectname, metholdname };
        }

        public static void declareNoneConsumableProducts(string[] itemNames, int count)
        {
            AdPlugInTest.Products.AddRange(itemNames);
        }

        /// <summary>Answers the price of each product the store has one for, then the state of each subscription.</summary>
        public static void getAllProductsInfoNew(string[] iapNames, int iapCount, string[] subsNames, int subsCount)
        {
            List<string> products = new List<string>(iapNames);
            products.AddRange(subsNames);
            foreach (string id in products)
            {
                string[] price;
                if (AdPlugInTest.prices.TryGetValue(id, out price)) Send(FETCH_PRICE, id + ":" + price[0] + ":" + price[1] + ":1");
            }
            foreach (string id in subsNames) Send(PURCHASE, Report(id, 1));
        }

        public static void purchase(string objid, int itemType)
        {
            Send(PURCHASE, Report(objid, 0));
        }

        public static void initBannerCustom(string[] adunits, int count, int isBottom, int isAutoShow)
        {
            AdPlugInTest.Banner = adunits;
        }

        public static int getBannerHeightPx()
        {
            return 0;
        }

        public static void removeBanner()
        {
            AdPlugInTest.Banner = null;
        }

        public static void initIntersitialWithPlacement(string[] placements, string[] adunits, int count)
        {
            AdPlugInTest.Placements.AddRange(placements);
        }

        public static void initRewardVideoWithPlacement(string[] placements, string[] adunits, int count)
        {
            AdPlugInTest.Placements.AddRange(placements);
        }

        public static int isBigAdAvailableWithPlacement(string strPlacement)
        {
            return AdPlugInTest.loaded.Contains(strPlacement) ? 1 : 0;
        }

        public static int ifSucFetchIncentivizedVideoWithPlacement(string strPlacement)
        {
            return AdPlugInTest.loaded.Contains(strPlacement) ? 1 : 0;
        }

        /// <summary>A loaded interstitial shows, then hides; one that isn't loaded shows nothing.</summary>
        public static void showBigAdWithPlacement(string strPlacement)
        {
            if (!AdPlugInTest.loaded.Remove(strPlacement)) return;
            Send(ADS_SHOW, strPlacement);
            Send(ADS_HIDE, strPlacement);
        }

        /// <summary>A loaded video plays to its end; one that isn't loaded is interrupted.</summary>
        public static void showIncentivizedVideoWithPlacement(string strPlacement)
        {
            Send(AdPlugInTest.loaded.Remove(strPlacement) ? REWARDADS_FINISHED : REWARDADS_INTERRUPT, strPlacement);
        }

        public static void gameAnalyticsEvent(string sName)
        {
            AdPlugInTest.GameAnalyticsEvents.Add(sName);
            Debug.Log("GameAnalytics event: " + sName);
        }

        public static void tenjinEvent(string strEvent)
        {
            AdPlugInTest.TenjinEvents.Add(strEvent);
            Debug.Log("Tenjin event: " + strEvent);
        }

        /// <summary>There is no device to move.</summary>
        public static void vibrate(long milSec)
        {
        }

        public static long getNetUTCTimeSec()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        // Product id, bought, receipt, signature, store signature, restored: the six fields the
        // purchase receiver splits on ":::::".
        private static string Report(string id, int restore)
        {
            int bought = AdPlugInTest.paid.Contains(id) ? 1 : 0;
            return id + ":::::" + bought + ":::::receipt:::::signature:::::store:::::" + restore;
        }

        private static void Send(int callbackindex, string text)
        {
            string[] receiver;
            if (!AdPlugInTest.receivers.TryGetValue(callbackindex, out receiver)) return;
            if (UnitySendMessage.instance == null)
            {
                UnitySendMessage.instance = new GameObject("[AdPlugIn]").AddComponent<UnitySendMessage>();
            }
            UnitySendMessage.instance.StartCoroutine(UnitySendMessage.NextFrame(receiver[0], receiver[1], text));
        }
    }

    /// <summary>Delivers the plugin's answers on the next frame, as Unity does.</summary>
    internal class UnitySendMessage : MonoBehaviour
    {
        internal static UnitySendMessage instance;

        internal static IEnumerator NextFrame(string gameObjectName, string methodName, string text)
        {
            yield return null;
            GameObject receiver = GameObject.Find(gameObjectName);
            if (receiver == null)
            {
                Debug.LogError("SendMessage: object " + gameObjectName + " not found!");
            }
            else
            {
                receiver.SendMessage(methodName, text);
            }
        }
    }

    /// <summary>What a test may set on the stand-in, and what the game's calls left on it.</summary>
    public static class AdPlugInTest
    {
        internal static readonly Dictionary<int, string[]> receivers = new Dictionary<int, string[]>();
        internal static readonly HashSet<string> paid = new HashSet<string>();
        internal static readonly Dictionary<string, string[]> prices = new Dictionary<string, string[]>();
        internal static readonly HashSet<string> loaded = new HashSet<string>();

        /// <summary>The products declared, in order.</summary>
        public static readonly List<string> Products = new List<string>();
        /// <summary>The interstitial and video placements set up, in order.</summary>
        public static readonly List<string> Placements = new List<string>();
        /// <summary>The banner's ad units while a banner is up; null before it is set up and after it is removed.</summary>
        public static string[] Banner;
        public static readonly List<string> GameAnalyticsEvents = new List<string>();
        public static readonly List<string> TenjinEvents = new List<string>();

        public static void MarkPaid(string productId)
        {
            paid.Add(productId);
        }

        public static void SetPrice(string productId, string currency, string price)
        {
            prices[productId] = new[] { currency, price };
        }

        public static void LoadAd(string placement)
        {
            loaded.Add(placement);
        }

        /// <summary>As on a fresh install: nothing registered, paid, priced, loaded or recorded.</summary>
        public static void Reset()
        {
            receivers.Clear();
            paid.Clear();
            prices.Clear();
            loaded.Clear();
            Products.Clear();
            Placements.Clear();
            Banner = null;
            GameAnalyticsEvents.Clear();
            TenjinEvents.Clear();
        }
    }
}
