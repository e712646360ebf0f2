/*
 * Wraps a native Android plugin class behind static C# methods, so game code can reach calls named
 * for ads, purchases, social logins, analytics, cloud files, permissions and device queries
 * through Unity's Java interop. Nearly every public method gets a cached AndroidJavaClass from
 * getAndroidJavaClass, packs its arguments in order into an array, and calls a static Java method
 * with the same name. It then returns the Java result as-is or maps an int flag of 1 to true. The
 * set…CallBack methods share one path: each pairs an integer CALLBACK_TYPE key with a GameObject
 * name and a delegate's method name, and passes that triple to subscribeUnityCallBackFunctions,
 * which forwards it to Java. Two static fields hold the lazily created Java class handles; off
 * Android the helpers return null, so direct Java calls throw while callback registrations only
 * log the error.
 */
using UnityEngine;
using System;
using LitJson;
using System.Runtime.InteropServices;
 

namespace TallaFen.Tools.IAP
{
    /// <summary>
    /// All members are static, so the class has no per-instance state. Its only mutable state is
    /// the two cached Java class handles declared below, and every Java-bound call goes through one
    /// of them.
    /// </summary>
    public class IxlatorIAPSDK
    {
        
       

		public const int FLAG_PURCHASE_SUCCESS = 1;  
		/// <summary>
		/// ifSucFetchPushAd compares the Java return value with this flag, so a fetch counts as
		/// successful only when Java returns exactly 1; any other value, such as 0 or 2, gives
		/// false.
		/// </summary>
		public const int FLAG_FETCH_PUSHAD_SUCCESS = 1;
		/// <summary>
		/// Item-type codes for purchase's itemType argument. The int goes to Java unchanged, and
		/// purchase uses the consumptive code 1 when the caller leaves the argument out.
		/// </summary>
		public const int PARAM_PURCHASE_ITEM_TYPE_NORAML = 0;
		public const int PARAM_PURCHASE_ITEM_TYPE_CONSUMPTIVE = 1;
		public const int PARAM_PURCHASE_ITEM_TYPE_SUBSCRIPTION = 2;
		public const string SEPERATOR_TEST_FUNCTION_PARAMS = "|";
        public const string FUNCTION_NAME_FLURRY = "FLURRY";
        /// <summary>
        /// showIRate passes this constant as the single String argument of setTestFunc2, so Java
        /// receives exactly this text.
        /// </summary>
        public const string FUNCTION_NAME_IRATE = "IRATE";
		
		/// <summary>
		/// Opened by twitterFollow through Application.OpenURL, without going through the Java
		/// plugin.
		/// </summary>
		private const string TWITTER_URL = "http://twitter.com/samplestudio";
		/// <summary>
		/// Default recipient and subject for emailTo. The START and CONNECTOR pieces below are
		/// placed around them to build a mailto URI.
		/// </summary>
		private const string FEEDBACK_EMAIL = "feedback@mail.example";
		private const string FEEDBACK_SUBJECT = "Feedback";
		private const string FEEDBACK_CONTENT_START = "mailto:";
		private const string FEEDBACK_CONTENT_CONNECTOR = "?subject=";
		
        /// <summary>
        /// Handle to the plugin's Java class, shared by every Java-bound method except
        /// startNotification. It stays null until the first successful call on Android and is never
        /// reset after that.
        /// </summary>
        private static AndroidJavaClass androidClass = null;
        /// <summary>
        /// Separate lazily created handle to the activity class; in this class only
        /// startNotification calls through it.
        /// </summary>
        private static AndroidJavaClass androidActivityClass = null;
		/// <summary>
		/// Default for addPushAd's pLinkAddress; the value goes to Java untouched.
		/// </summary>
		private const int PUSH_ADS_LINK_ADDRESS_DEFAULT = 2;
		
		 

		/// <summary>
		/// Callback keys that the set…CallBack methods send as callbackindex to
		/// subscribeUnityCallBackFunctions. These numbers are what Java sees, so changing one
		/// changes which key that event is registered under. NOT_DEFINED (0) is the key
		/// setTestFuncCallBack uses.
		/// </summary>
		public const int CALLBACK_TYPE_NOT_DEFINED = 0;
		public const int CALLBACK_TYPE_FETCH_PRICE = 1;
		public const int CALLBACK_TYPE_PURCHASE = 2;
		public const int CALLBACK_TYPE_AUDIO_START = 3;
		public const int CALLBACK_TYPE_AUDIO_FINISHED = 4;
		public const int CALLBACK_TYPE_NATIVE_TEST_FUNCTION = 5;
		public const int CALLBACK_TYPE_ADS_SHOW = 6;
		public const int CALLBACK_TYPE_ADS_HIDE = 7;
		/// <summary>
		/// PUSHADS_START is 9 and PUSHADS_CLOSED is 8, so the order of the declarations here does
		/// not follow the numbers.
		/// </summary>
		public const int CALLBACK_TYPE_PUSHADS_START = 9;
		public const int CALLBACK_TYPE_PUSHADS_CLOSED = 8;
		public const int CALLBACK_TYPE_REWARDADS_FINISHED = 10;
		public const int CALLBACK_TYPE_REWARDADS_INTERRUPT = 11;
		public const int CALLBACK_TYPE_PUSHADS_ClICK = 12;
		public const int CALLBACK_TYPE_APPWALL_ClICK = 13;
		public const int CALLBACK_TYPE_APPWALL_CLOSE = 14;	
		public const int CALLBACK_TYPE_APPWALL_EXITAPPLICATION = 15;
		public const int CALLBACK_TYPE_PUSHADVIDEOS_START = 16;
		public const int CALLBACK_TYPE_PUSHADVIDEOS_CLOSED = 17;
		public const int CALLBACK_TYPE_PUSHADVIDEOS_ClICK = 18;
		/// <summary>
		/// The _NAME keys (19 to 22) are separate from the plain start and click keys (9, 12, 16,
		/// 18). The …Name registration methods therefore use different start and click keys from
		/// their plain counterparts, while each pair shares its family's CLOSED key.
		/// </summary>
		public const int CALLBACK_TYPE_PUSHADS_START_NAME = 19;
		public const int CALLBACK_TYPE_PUSHADS_ClICK_NAME = 20;
		public const int CALLBACK_TYPE_PUSHADVIDEOS_START_NAME = 21;
		public const int CALLBACK_TYPE_PUSHADVIDEOS_ClICK_NAME = 22;
		public const int CALLBACK_TYPE_FACEBOOK_LOGINSUCCESS = 23;
		public const int CALLBACK_TYPE_FACEBOOK_LOGINFAILED = 24;
		public const int CALLBACK_TYPE_FACEBOOK_SHARESUCCESS = 25;
		public const int CALLBACK_TYPE_FACEBOOK_SHAREFAILED = 26;
		public const int CALLBACK_TYPE_FACEBOOK_INVITESUCCESS = 27;
		public const int CALLBACK_TYPE_FACEBOOK_INVITEFAILED = 28;
		public const int CALLBACK_TYPE_LOCALVIDEOS_CLOSED = 29;

		public const int CALLBACK_TYPE_FACEBOOK_REQPUBLISHPERMISSIONSUCCESS = 30;
		public const int CALLBACK_TYPE_FACEBOOK_REQPUBLISHPERMISSIONFAILED = 31;
		public const int CALLBACK_TYPE_FACEBOOK_SUBMITSCORESUCCESS = 32;
		public const int CALLBACK_TYPE_FACEBOOK_SUBMITSCOREFAILED = 33;


		public const int CALLBACK_TYPE_FACEBOOK_GETFRIENDSSCORESUCCESS = 34;
		public const int CALLBACK_TYPE_FACEBOOK_GETFRIENDSSCOREFAILED = 35;


		public const int CALLBACK_TYPE_GS_LOGINSUCCESS = 36;
		public const int CALLBACK_TYPE_GS_LOGINFAILED = 37;
		public const int CALLBACK_TYPE_GS_SUBMITSCORESUCCESS = 38;
		public const int CALLBACK_TYPE_GS_SUBMITSCOREFAILED = 39;
		public const int CALLBACK_TYPE_GS_GETARROUNDMESCORESUCCESS = 40;
		public const int CALLBACK_TYPE_GS_GETARROUNDMESCOREFAILED = 41;
		public const int CALLBACK_TYPE_GS_CHANGENAMESUCCESS = 42;
		public const int CALLBACK_TYPE_GS_CHANGENAMEFAILED = 43;
		public const int CALLBACK_TYPE_GS_SUBMITGAMEDATASUCCESS = 44;
		public const int CALLBACK_TYPE_GS_SUBMITGAMEDATAFAILED = 45;
		public const int CALLBACK_TYPE_GS_GETGAMEDATASUCCESS = 46;
		public const int CALLBACK_TYPE_GS_GETGAMEDATAFAILED = 47;

		/// <summary>
		/// The friends-image keys, 48 and 49, sit after the GS block rather than next to the other
		/// Facebook keys; only the numbers matter to Java.
		/// </summary>
		public const int CALLBACK_TYPE_FACEBOOK_GETFRIENDSIMAGESUCCESS = 48;
		public const int CALLBACK_TYPE_FACEBOOK_GETFRIENDSIMAGEFAILED = 49; 

		public const int CALLBACK_TYPE_ADS_CLICK = 50;
		public const int CALLBACK_TYPE_BACKPRESSED = 51;
		public const int CALLBACK_TYPE_NETWORKSTATECHANGED = 52;
		public const int CALLBACK_TYPE_FETCHFAILEDAD = 53;
		public const int CALLBACK_TYPE_FETCHSUCCESSAD = 54;
		public const int CALLBACK_TYPE_FIREBASEGETSCORESSUCCESS = 55;
		public const int CALLBACK_TYPE_FIREBASEGETSCORESFAILED = 56;
		public const int CALLBACK_TYPE_FIREBASEDOWNLOADFILESUCCESS = 57;
		public const int CALLBACK_TYPE_FIREBASEDOWNLOADFILEFAILED = 58;
		public const int CALLBACK_TYPE_FIREBASEGETMATADATASUCCESS = 59;
		public const int CALLBACK_TYPE_FIREBASEGETMATADATAFAILED = 60;	
		public const int CALLBACK_TYPE_FIREBASEISNEEDDOWNLOADFILE = 61;
		public const int CALLBACK_TYPE_FIREBASEINFOBOXISNEEDUPDATE = 62;
		public const int CALLBACK_TYPE_FIREBASEINFOBOXGETUPDATESUCCESS = 63;
		public const int CALLBACK_TYPE_FIREBASEINFOBOXGETUPDATEFAILED = 64;	
		public const int CALLBACK_TYPE_SELECTALBUMSUCCESS = 65;	


		/// <summary>
		/// Position codes for initBannerAndInterstitial, which defaults to BANNER_POS_BOTTOM; the
		/// int goes to Java as-is.
		/// </summary>
		public const int BANNER_POS_BOTTOM = 0;
		public const int BANNER_POS_TOP = 1;
		 

		/// <summary>
		/// Returns the shared plugin class handle on Android and null on every other platform. On
		/// Android it attaches the calling thread to the JVM on every call, before checking the
		/// cache, so calls made from a thread other than Unity's main thread still have a JNI
		/// environment.
		/// </summary>
		private static AndroidJavaClass getAndroidJavaClass()
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				AndroidJNI.AttachCurrentThread();
				if (androidClass == null)
				{
					// If this constructor throws, the assignment never happens, so androidClass
					// stays null and the next call tries again.
					androidClass = new AndroidJavaClass ("com.ixlator.adplugin.AdPlugIn");
				}
				return androidClass;
			}
			else
				return null;
		}

		/// <summary>
		/// Uses the same lazy, attach-first pattern as getAndroidJavaClass, but for the activity
		/// class and its own cached field.
		/// </summary>
		private static AndroidJavaClass getAndroidActivityJavaClass()
		{
			
			if (Application.platform == RuntimePlatform.Android)
			{
				AndroidJNI.AttachCurrentThread();
				if (androidActivityClass == null)
				{
					androidActivityClass = new AndroidJavaClass ("com.sample.test.UnityPlayerActivity");
				}
				return androidActivityClass;
			}
			else
				return null;
		}		
		
		/// <summary>
		/// Registers one routing entry with Java: the callback key, the GameObject name and a
		/// method name, and every set…CallBack method calls it. Any exception, including the
		/// NullReferenceException raised when the class handle is null off Android, is caught and
		/// logged. A failed registration therefore never reaches the caller, and the caller cannot
		/// tell that it failed.
		/// </summary>
		public static void subscribeUnityCallBackFunctions(int callbackindex, string gameobjectname, string metholdname)
		{
			try{
                // The three values become three separate Java arguments in this order: an int
                // followed by two Strings.
                getAndroidJavaClass().CallStatic("subscribeUnityCallBackFunctions", callbackindex, gameobjectname, metholdname);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.subscribeUnityCallBackFunctions:" + e.Message);
			}
		}

		/// <summary>
		/// Inits the banner and interstitial.
		///  
		/// </summary>
        public static void initBannerAndInterstitial(int bannerPosition = BANNER_POS_BOTTOM)// 0: bottom, 1:top
		{
            // Unlike the callback registrations, this method and the other direct Java calls have
            // no try/catch: off Android ajc is null, so the next line throws a
            // NullReferenceException to the caller.
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("initBannerAndInterstitial", bannerPosition);
		}

        /// <summary>
        /// Inits the banner.
        ///  
        /// </summary>        
        public static void initBanner(IntPtr[] adunits, int count)
        {
            AndroidJavaClass ajc = getAndroidJavaClass();

             
            // Turns each native string pointer into a managed string with Marshal's
            // platform-default character set. Only the first count entries are read, so adunits
            // needs at least count pointers or indexing throws; a count of 0 gives an empty array.
            string[] unpackagedAdunits = new string[count];
            for (int i = 0; i < count; i++)
            {
                 
                unpackagedAdunits[i] = Marshal.PtrToStringAuto(adunits[i]);
            }

            // Because this call passes two separate arguments, the string array goes to Java as
            // one String[] argument followed by the count. For example, three ad units arrive as
            // (String[3], 3).
            ajc.CallStatic("initBanner",  unpackagedAdunits, count);
        }

        public static void initBannerCustom(IntPtr[] adunits, int count, int isBottom, int isAutoShow)
        {
            // Converts the pointers the same way as initBanner. isBottom and isAutoShow are ints,
            // not bools, and follow the array and the count unchanged.
            AndroidJavaClass ajc = getAndroidJavaClass();


            string[] unpackagedAdunits = new string[count];
            for (int i = 0; i < count; i++)
            {

                unpackagedAdunits[i] = Marshal.PtrToStringAuto(adunits[i]);
            }

            ajc.CallStatic("initBannerCustom", unpackagedAdunits, count, isBottom, isAutoShow);
        }


        public static void initIntersitialWithPlacement(IntPtr[] placements, IntPtr[] adunits, int count)
        {
            AndroidJavaClass ajc = getAndroidJavaClass();

            // Converts two parallel pointer arrays with one shared count, so placements[i] and
            // adunits[i] are paired by index and both arrays need at least count entries. Java
            // receives (String[], String[], int).
            string[] unpackagedPlacements = new string[count];
            for (int i = 0; i < count; i++)
            {

                unpackagedPlacements[i] = Marshal.PtrToStringAuto(placements[i]);
            }

            string[] unpackagedAdunits = new string[count];
            for (int i = 0; i < count; i++)
            {

                unpackagedAdunits[i] = Marshal.PtrToStringAuto(adunits[i]);
            }

            ajc.CallStatic("initIntersitialWithPlacement", unpackagedPlacements, unpackagedAdunits, count);
        }

        public static void initRewardVideoWithPlacement(IntPtr[] placements, IntPtr[] adunits, int count)
        {
            // Has the same paired conversion and argument shape as initIntersitialWithPlacement;
            // only the Java method name differs.
            AndroidJavaClass ajc = getAndroidJavaClass();

            string[] unpackagedPlacements = new string[count];
            for (int i = 0; i < count; i++)
            {

                unpackagedPlacements[i] = Marshal.PtrToStringAuto(placements[i]);
            }

            string[] unpackagedAdunits = new string[count];
            for (int i = 0; i < count; i++)
            {

                unpackagedAdunits[i] = Marshal.PtrToStringAuto(adunits[i]);
            }

            ajc.CallStatic("initRewardVideoWithPlacement", unpackagedPlacements, unpackagedAdunits, count);
        }

        /// <summary>
        /// Ifs the suc fetch banner.
        /// 
        /// Returns True if ready. 
        /// </summary>
        /// <returns><c>true</c>, if suc fetch banner was ifed, <c>false</c> otherwise.</returns>
        public static bool ifSucFetchBanner()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            // Java returns an int flag. Only 1 maps to true, so any other code, for example 2 or
            // -1, is reported as false.
            int flag = ajc.CallStatic<int>("ifSucFetchBanner");
            if(flag==1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Fetchs the banner
        /// 
        /// 
        /// </summary>
        public static void fetchBanner()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            // Returns nothing; its result is not available from this call.
            ajc.CallStatic("fetchBanner");
        }

        /// <summary>
        /// Shows the banner.
        /// </summary>
        public static void showBanner()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("showBanner");
        }


        /// <summary>
        /// Hides the banner.         
        /// </summary>
        public static void hideBanner()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("hideBanner");
        }


        public static void addBigAd()
		{
        }


        public static int isBigAdAvailableWithPlacement(string strPlacement)
        {
            // A one-element object array is passed as the params array itself, so Java receives a
            // single String. The int result comes back raw instead of being mapped to a bool as
            // isBigAdAvailable does, so the caller must interpret the code.
            object[] param = new object[1];
            param[0] = strPlacement;
            AndroidJavaClass ajc = getAndroidJavaClass();
            return ajc.CallStatic<int>("isBigAdAvailableWithPlacement", param);
        }

        public static int isBigAdAvailableWithPlacementInterval(string strPlacement, int nIntervalSec)
        {
            // Packs the placement and interval as (String, int); the interval stays a boxed int,
            // so Java receives an int.
            object[] param = new object[2];
            param[0] = strPlacement;
            param[1] = nIntervalSec;
            AndroidJavaClass ajc = getAndroidJavaClass();
            return ajc.CallStatic<int>("isBigAdAvailableWithPlacementInterval", param);
        }
       

        /// <summary>
        /// Shows the big ad.
        /// 
        /// </summary>
        public static void showBigAd()
        {          

            AndroidJavaClass ajc = getAndroidJavaClass();           
            ajc.CallStatic("showBigAd");
        }

        public static void showBigAdWithPlacement(string strPlacement)
        {
            // Logs a message that includes the placement on every call, before any Java call is
            // made.
            Debug.Log("进来拉调用播放插屏广告方法"+strPlacement);
            object[] param = new object[1];
            param[0] = strPlacement;
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("showBigAdWithPlacement", param);
        }

        public static void showBigAdWithPlacementInterval(string strPlacement, int nIntervalSec)
        {
            // Has the same (String, int) packing as isBigAdAvailableWithPlacementInterval, but
            // sends it to the show call, which returns nothing.
            object[] param = new object[2];
            param[0] = strPlacement;
            param[1] = nIntervalSec;
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("showBigAdWithPlacementInterval", param);
        }

        public static void hideBigAd()
        {
            // Plain no-argument forwarding; it has no return value to check.
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("hideBigAd");
        }


        public static void removeBanner()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("removeBanner");
        }


        /// <summary>
        /// Determines whether this instance is big ad available.
        /// 
        /// </summary>
        /// <returns><c>true</c> if this instance is big ad available; otherwise, <c>false</c>.</returns>
        public static bool isBigAdAvailable()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            // Uses the same 1-means-true mapping as ifSucFetchBanner.
            int flag = ajc.CallStatic<int>("isBigAdAvailable");
            if(flag==1)
                return true;
            else
                return false;          
        }

        /// <summary>
        /// Fetchs the big ad.
        /// </summary>
        public static void fetchBigAd()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            // Returns nothing; isBigAdAvailable is the method in this class that reads a status
            // back from Java.
            ajc.CallStatic("fetchBigAd");
        }

        public static void fetchIncentivizedVideo()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("fetchIncentivizedVideo");
        }

        /// <summary>
        /// Ifs the suc fetch incentivized video.
        /// 
        /// </summary>
        /// <returns><c>true</c>, if suc fetch incentivized video was ifed, <c>false</c> otherwise.</returns>
        public static bool ifSucFetchIncentivizedVideo()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            // Uses the same 1-means-true mapping; every other value reads as false.
            int flag = ajc.CallStatic<int>("ifSucFetchIncentivizedVideo");
            if (flag == 1)
                return true;
            else
                return false;            
        }

        public static int ifSucFetchIncentivizedVideoWithPlacement(string strPlacement)
        {
            // Returns the raw int instead of the bool that ifSucFetchIncentivizedVideo gives, so
            // the caller compares the code itself.
            object[] param = new object[1];
            param[0] = strPlacement;
            AndroidJavaClass ajc = getAndroidJavaClass();
            return ajc.CallStatic<int>("ifSucFetchIncentivizedVideoWithPlacement", param);
        }



        /// <summary>
        /// Shows the incentivized video.
        /// </summary>
        public static void showIncentivizedVideo()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("showIncentivizedVideo");
        }

        public static void showIncentivizedVideoWithPlacement(string strPlacement)
        {
            // Logs the placement before calling Java, in the same way as showBigAdWithPlacement.
            Debug.Log("进来拉调用播放激励视频广告方法" + strPlacement);
            object[] param = new object[1];
            param[0] = strPlacement;
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("showIncentivizedVideoWithPlacement", param);
        }

        /// <summary>
        /// Fetchs the normal video.
        /// 
        /// </summary>
        public static void fetchNormalVideo()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("fetchNormalVideo");
        }

        /// <summary>
        /// Ifs the suc fetch normal video.
        /// </summary>
        /// <returns><c>true</c>, if suc fetch normal video was ifed, <c>false</c> otherwise.</returns>
        public static bool ifSucFetchNormalVideo()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            // Uses the same 1-means-true mapping as the other ifSucFetch checks that return bool.
            int flag = ajc.CallStatic<int>("ifSucFetchNormalVideo");
            if (flag == 1)
                return true;
            else
                return false;          
        }

        /// <summary>
        /// Shows the normal video.
        /// </summary>
        public static void showNormalVideo()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("showNormalVideo");
        }
    
        public static void initNativeAds(string strAdunit, int nWidthPixel, int nHeightPixel, float fScale)
        {
            // Boxes the arguments in order as string, int, int, float. The scale reaches Java as a
            // float, so the Java method needs a (String, int, int, float) signature for the call
            // to resolve.
            object[] param = new object[4];
            param[0] = strAdunit;
            param[1]= nWidthPixel;
            param[2] = nHeightPixel;
            param[3] = fScale;
            AndroidJavaClass ajc=getAndroidJavaClass();
            ajc.CallStatic("initNativeAds", param);
        }

        public static int isdNativeAdsCanShow()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            // Returns Java's int unchanged; no mapping to bool is done here.
            return ajc.CallStatic<int>("isdNativeAdsCanShow");
        }


        public static void showNativeAds()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("showNativeAds");
        }

        public static void hideNativeAds()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("hideNativeAds");
        }

        public static void hideAndRefreshNativeAds()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("hideAndRefreshNativeAds");
        }

        public static void hideAndRefreshNativeAdsInterval(int nIntervalSec)
        {
            // The interval is the single boxed int argument.
            object[] param = new object[1];
            param[0] = nIntervalSec;            
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("hideAndRefreshNativeAdsInterval", param);
        }

		//pushad adfetch callback
		
		public static void setPushADCallBack(string gameObjectName, delpushadcloseCallBack pushadclosefunc, delpushadshowCallBack showadfunc)
		{
			try{
				// Only Method.Name leaves C#; the delegate object and any instance it was bound to
				// are not kept. If a delegate is null, reading .Method throws, the catch below
				// logs it, and any registration made earlier in this block stays. For example, a
				// null showadfunc leaves the close key registered without the start key.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_CLOSED, gameObjectName, pushadclosefunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_START, gameObjectName, showadfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setPushADCallBack:" + e.Message);
			}
		}

	    public static void setPushADCallBackEx(string gameObjectName, delpushadcloseCallBack pushadclosefunc, delpushadshowCallBack showadfunc, delpushadclclickCallBack clickpushadfunc)
		{
			try{
				// Registers in order close (8), start (9), then click (12). A null clickpushadfunc
				// therefore still leaves the first two registered before the exception is logged.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_CLOSED, gameObjectName, pushadclosefunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_START, gameObjectName, showadfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_ClICK, gameObjectName, clickpushadfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setPushADCallBackEx:" + e.Message);
			}
		}

		public static void setPushADCallBackName(string gameObjectName, delpushadcloseCallBack pushadclosefunc, delpushadshownameCallBack showadfunc, delpushadclclicknameCallBack clickpushadfunc)
		{
			try{
				// Uses the close key 8 with the _NAME start and click keys (19, 20), unlike
				// setPushADCallBackEx, which uses 9 and 12.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_CLOSED, gameObjectName, pushadclosefunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_START_NAME, gameObjectName, showadfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_ClICK_NAME, gameObjectName, clickpushadfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setPushADCallBackEx:" + e.Message);
			}
		}


		public static void setPushADVideoCallBack(string gameObjectName, delpushadvideocloseCallBack pushadclosefunc, delpushadvideoshowCallBack showadfunc, delpushadvideoclclickCallBack clickpushadfunc)
		{
			try{
				// The video family's keys are close 17, start 16 and click 18, registered in that
				// order.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADVIDEOS_CLOSED, gameObjectName, pushadclosefunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADVIDEOS_START, gameObjectName, showadfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADVIDEOS_ClICK, gameObjectName, clickpushadfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setPushADCallBackEx:" + e.Message);
			}
		}

		public static void setPushADVideoCallBackName(string gameObjectName, delpushadvideocloseCallBack pushadclosefunc, delpushadvideoshownameCallBack showadfunc, delpushadvideoclclicknameCallBack clickpushadfunc)
		{
			try{
				// Uses the video close key 17 with the _NAME video keys 21 and 22.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADVIDEOS_CLOSED, gameObjectName, pushadclosefunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADVIDEOS_START_NAME, gameObjectName, showadfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADVIDEOS_ClICK_NAME, gameObjectName, clickpushadfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setPushADCallBackEx:" + e.Message);
			}
		}

		public static void setLocalVideoCallBackName(string gameObjectName, dellocalvideocloseCallBack closefunc)
		{
			try{
				// A single registration under key 29; a null closefunc is caught and logged, and
				// nothing is registered.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_LOCALVIDEOS_CLOSED, gameObjectName, closefunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setLocalVideoCallBackName:" + e.Message);
			}
		}


        public static void setAdShowAndHideCallBack(string gameObjectName, delshowAdCallBack showadfunc ,  delcloseAdCallBack closeadfunc)
		{
			try{
				// Show (6) is registered before hide (7), so a null closeadfunc still leaves the
				// show key registered.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_ADS_SHOW, gameObjectName,  showadfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_ADS_HIDE, gameObjectName,  closeadfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setAdShowAndHideCallBack:" + e.Message);
			}
		}

        public static void setAdShowAndHideCallBackEx(string gameObjectName, delshowAdCallBack showadfunc, delcloseAdCallBack closeadfunc, delclickAdCallBack clickfunc)
		{
			try{
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_ADS_SHOW, gameObjectName,  showadfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_ADS_HIDE, gameObjectName,  closeadfunc.Method.Name);
				// Repeats the show and hide registrations of setAdShowAndHideCallBack and adds the
				// click key 50 last.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_ADS_CLICK, gameObjectName,  clickfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setAdShowAndHideCallBackEx:" + e.Message);
			}
		}

        public static void setAdFetchCallBack(string gameObjectName, delfetchSuccessAdCallBack fetchSuccessFunc, delfetchFailedAdCallBack fetchFailedFunc)
		{
			try{
				// Success is registered first under 54, then failure under 53.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FETCHSUCCESSAD, gameObjectName,  fetchSuccessFunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FETCHFAILEDAD, gameObjectName,  fetchFailedFunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setAdFetchCallBack:" + e.Message);
			}
		}

		//audio
		public static void setAudioCallBack(string gameObjectName, delstartAudioCallBack startaudiofunc, delfinishAudioCallBack finishaudiofunc)
		{
			try{
				// Keys 3 and 4; a null finishaudiofunc leaves only the start key registered.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_AUDIO_START, gameObjectName, startaudiofunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_AUDIO_FINISHED, gameObjectName, finishaudiofunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setAudioCallBack:" + e.Message);
			}
		}

		//incentivizedvedio
		public static void setIncentivizedVedioCallBack(string gameObjectName, delfinshRewardedVedioCallBack finishivfunc, delnotfinshRewardedVedioCallBack notfinishivfunc)
		{
			try{
				// Finished (10) is registered before interrupted (11).
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_REWARDADS_FINISHED, gameObjectName, finishivfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_REWARDADS_INTERRUPT, gameObjectName, notfinishivfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setIncentivizedVedioCallBack:" + e.Message);
			}
		}

		//appwall
		public static void setAppWallCallBack(string gameObjectName, delAppWallClickCallBack clickfunc, delAppWallCloseCallBack closefunc)
		{
			try{
				// Click is 13 and close is 14, registered in that order.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_APPWALL_ClICK, gameObjectName, clickfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_APPWALL_CLOSE, gameObjectName, closefunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setAppWallCallBack:" + e.Message);
			}
		}

		public static void setAppWallExitApplicaitonCallBack(string gameObjectName, delAppWallExitApplicationCallBack exitfunc)
		{
			try{
				// A single registration under key 15.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_APPWALL_EXITAPPLICATION, gameObjectName, exitfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setAppWallExitApplicationCallBack:" + e.Message);
			}
		}

		//facebook
		public static void setFacebookLoginCallBack(string gameObjectName, delFacebookLoginSuccessCallBack loginsuccessfunc, delFacebookLoginFailedCallBack loginfailedfunc)
		{
			try{
				// Login success is 23 and failure is 24; both of this method's registrations share
				// one try block.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_LOGINSUCCESS, gameObjectName, loginsuccessfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_LOGINFAILED, gameObjectName, loginfailedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setFacebookLoginCallBack:" + e.Message);
			}
		}

		public static void setFacebookReqPublishPermissionCallBack(string gameObjectName, delFacebookReqPublishPermissionSuccessCallBack reqsuccessfunc, delFacebookReqPublishPermissionFailedCallBack reqfailedfunc)
		{
			try{
				// Registers keys 30 and 31, success first.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_REQPUBLISHPERMISSIONSUCCESS, gameObjectName, reqsuccessfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_REQPUBLISHPERMISSIONFAILED, gameObjectName, reqfailedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setFacebookReqPublishPermissionCallBack:" + e.Message);
			}
		}	

		public static void setFacebookSubmitScoreCallBack(string gameObjectName, delFacebookSubmitScoreSuccessCallBack submitsuccessfunc, delFacebookSubmitScoreFailedCallBack submitfailedfunc)
		{
			try{
				// Registers keys 32 and 33, success first.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_SUBMITSCORESUCCESS, gameObjectName, submitsuccessfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_SUBMITSCOREFAILED, gameObjectName, submitfailedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setFacebookSubmitScoreCallBack:" + e.Message);
			}
		}


		public static void setFacebookGetFriendsScoreCallBack(string gameObjectName, delFacebookGetFriendsScoreSuccessCallBack successfunc, delFacebookGetFriendsScoreFailedCallBack failedfunc)
		{
			try{
				// Registers keys 34 and 35, success first.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_GETFRIENDSSCORESUCCESS, gameObjectName, successfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_GETFRIENDSSCOREFAILED, gameObjectName, failedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setFacebookGetFriendsScoreCallBack:" + e.Message);
			}
		}


		public static void setFacebookGetFriendsImageCallBack(string gameObjectName, delFacebookGetFriendsImageSuccessCallBack successfunc, delFacebookGetFriendsImageFailedCallBack failedfunc)
		{
			try{
				// Registers keys 48 and 49; these numbers come after the GS block and are not
				// beside the other Facebook keys.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_GETFRIENDSIMAGESUCCESS, gameObjectName, successfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_GETFRIENDSIMAGEFAILED, gameObjectName, failedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setFacebookGetFriendsImageCallBack:" + e.Message);
			}
		}


		

		public static void setFacebookShareCallBack(string gameObjectName, delFacebookShareSuccessCallBack sharesuccessfunc, delFacebookShareFailedCallBack sharefailedfunc)
		{
			try{
				// Registers keys 25 and 26, success first.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_SHARESUCCESS, gameObjectName, sharesuccessfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_SHAREFAILED, gameObjectName, sharefailedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setFacebookShareCallBack:" + e.Message);
			}
		}


		public static void setFacebookInviteCallBack(string gameObjectName, delFacebookInviteSuccessCallBack invitesuccessfunc, delFacebookInviteFailedCallBack invitefailedfunc)
		{
			try{
				// Registers keys 27 and 28, success first.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_INVITESUCCESS, gameObjectName, invitesuccessfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_INVITEFAILED, gameObjectName, invitefailedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setFacebookInviteCallBack:" + e.Message);
			}
		}





		public static void setGSLoginCallBack(string gameObjectName, delGSLoginSuccessCallBack loginsuccessfunc, delGSLoginFailedCallBack loginfailedfunc)
		{
			try{
				// GS login success is 36 and failure is 37.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_LOGINSUCCESS, gameObjectName, loginsuccessfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_LOGINFAILED, gameObjectName, loginfailedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setGSLoginCallBack:" + e.Message);
			}
		}


		public static void setGSSubmitScoreCallBack(string gameObjectName, delGSSubmitScoreSuccessCallBack submitsuccessfunc, delGSSubmitScoreFailedCallBack submitfailedfunc)
		{
			try{
				// Registers keys 38 and 39, success first.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_SUBMITSCORESUCCESS, gameObjectName, submitsuccessfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_SUBMITSCOREFAILED, gameObjectName, submitfailedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setGSSubmitScoreCallBack:" + e.Message);
			}
		}

		public static void setGSGetArroundMeScoreCallBack(string gameObjectName, delGSGetArroundMeScoreSuccessCallBack successfunc, delGSGetArroundMeScoreFailedCallBack failedfunc)
		{
			try{
				// Registers keys 40 and 41, success first.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_GETARROUNDMESCORESUCCESS, gameObjectName, successfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_GETARROUNDMESCOREFAILED, gameObjectName, failedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setGSGetArroundMeScoreCallBack:" + e.Message);
			}
		}


		public static void setGSChangeNameCallBack(string gameObjectName, delGSChangeNameSuccessCallBack successfunc, delGSChangeNameFailedCallBack failedfunc)
		{
			try{
				// Registers keys 42 and 43, success first.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_CHANGENAMESUCCESS, gameObjectName, successfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_CHANGENAMEFAILED, gameObjectName, failedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setGSChangeNameCallBack:" + e.Message);
			}
		}



		public static void setGSSubmitGameDataCallBack(string gameObjectName, delGSSubmitGameDataSuccessCallBack successfunc, delGSSubmitGameDataFailedCallBack failedfunc)
		{
			try{
				// Registers keys 44 and 45, success first.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_SUBMITGAMEDATASUCCESS, gameObjectName, successfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_SUBMITGAMEDATAFAILED, gameObjectName, failedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setGSSubmitGameDataCallBack:" + e.Message);
			}
		}


		public static void setGSGetGameDataCallBack(string gameObjectName, delGSGetGameDataSuccessCallBack successfunc, delGSGetGameDataFailedCallBack failedfunc)
		{
			try{
				// Registers keys 46 and 47, success first.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_GETGAMEDATASUCCESS, gameObjectName, successfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_GETGAMEDATAFAILED, gameObjectName, failedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setGSGetGameDataCallBack:" + e.Message);
			}
		}

        public static void setBackPressedCallBackName(string gameObjectName,  delBackPressedCallBack func)
        {
            try
            {

                // A single registration under key 51; the outer catch handles a null func, and
                // subscribeUnityCallBackFunctions handles errors from Java.
                subscribeUnityCallBackFunctions(CALLBACK_TYPE_BACKPRESSED, gameObjectName, func.Method.Name);
            }
            catch (Exception e)
            {
                Debug.Log("Error when IxlatorIAPSDK.setBackPressedCallBackName:" + e.Message);
            }
        }

        public static void setNetworkStateChangedCallBack(string gameObjectName, delNetworkStateChangedCallBack func)
        {
            try
            {

                // A single registration under key 52.
                subscribeUnityCallBackFunctions(CALLBACK_TYPE_NETWORKSTATECHANGED, gameObjectName, func.Method.Name);
            }
            catch (Exception e)
            {
                Debug.Log("Error when IxlatorIAPSDK.setNetworkStateChangedCallBack:" + e.Message);
            }
        }

		public static void setFireBaseGetScoresCallBack(string gameObjectName, delFireBaseGetScoresSuccessCallBack successfunc, delFireBaseGetScoresFailedCallBack failedfunc)
		{
			try{
				// Registers keys 55 and 56, success first.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEGETSCORESSUCCESS, gameObjectName, successfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEGETSCORESFAILED, gameObjectName, failedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setFireBaseGetScoresCallBack:" + e.Message);
			}
		}

		public static void setFireBaseDownloadFileCallBack(string gameObjectName, delFireBaseDownloadFileSuccessCallBack successfunc, delFireBaseDownloadFileFailedCallBack failedfunc)
		{
			try{
				// Registers keys 57 and 58, success first.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEDOWNLOADFILESUCCESS, gameObjectName, successfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEDOWNLOADFILEFAILED, gameObjectName, failedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setFireBaseDownloadFileCallBack:" + e.Message);
			}
		}

		public static void setFireBaseGetMetaDataCallBack(string gameObjectName, delFireBaseGetMetaDataSuccessCallBack successfunc, delFireBaseGetMetaDataFailedCallBack failedfunc)
		{
			try{
				// Registers keys 59 and 60, success first.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEGETMATADATASUCCESS, gameObjectName, successfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEGETMATADATAFAILED, gameObjectName, failedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setFireBaseGetMetaDataCallBack:" + e.Message);
			}
		}				

		public static void setFireBaseIsNeedDownloadFileCallBack(string gameObjectName, delFireBaseIsNeedDownloadFileCallBack func)
		{
			try{
				// A single registration under key 61.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEISNEEDDOWNLOADFILE, gameObjectName, func.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setFireBaseIsNeedDownloadFileCallBack:" + e.Message);
			}
		}	

		public static void setFireBaseInfoboxGetUpdateCallBack(string gameObjectName, delFireBaseInfoboxGetUpdateSuccessCallBack successfunc, delFireBaseInfoboxGetUpdateFailedCallBack failedfunc)
		{
			try{
				// Registers keys 63 and 64; the is-need-update key 62 is registered separately by
				// setFireBaseInfoboxIsNeedUpdateCallBack.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEINFOBOXGETUPDATESUCCESS, gameObjectName, successfunc.Method.Name);
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEINFOBOXGETUPDATEFAILED, gameObjectName, failedfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setFireBaseInfoboxGetUpdateCallBack:" + e.Message);
			}
		}				

		public static void setFireBaseInfoboxIsNeedUpdateCallBack(string gameObjectName, delFireBaseInfoboxIsNeedUpdateCallBack func)
		{
			try{
				// A single registration under key 62.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEINFOBOXISNEEDUPDATE, gameObjectName, func.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setFireBaseInfoboxIsNeedUpdateCallBack:" + e.Message);
			}
		}	
		//selectAlbumSuccessCallBack
		public static void setSelectAlbumCallBack(string gameObjectName, delSelectAlbumSuccessCallBack successfunc)
		{
			try{
				// A single registration under key 65; this class has no failure key for this
				// event.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_SELECTALBUMSUCCESS, gameObjectName, successfunc.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setSelectAlbumCallBack:" + e.Message);
			}
		}	

        public static void authenticateLocalPlayer()
        {

            // No arguments are sent; the method returns nothing.
            AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("authenticateLocalPlayer");
        }

        public static void submitScoreToCatagory(int score,string chcat)
        {

            AndroidJavaClass ajc = getAndroidJavaClass();
            // The object array keeps the score as a boxed int, so Java receives (int, String) with
            // the score first.
            object[] param = new object[2];
            param[0] = score;
            param[1] = chcat;
            ajc.CallStatic("submitScoreToCatagory", param);
        }

        public static void showLeaderboard(string chcat)
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            // A string[] converts to object[], so this one-element array becomes the params array
            // itself and Java receives a single String, not an array.
            string[] param = new string[1] { chcat };
            ajc.CallStatic("showLeaderboard", param);
        }

        public static void showGameCenter()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("showGameCenter");
        }

        public static void reportAchievement(string identifier, int percentComplete ,int showCompletionBanner)
        {
             
                AndroidJavaClass ajc = getAndroidJavaClass();
                // Only identifier is packed, so Java receives one String argument.
                string[] param = new string[1] { identifier };
                ajc.CallStatic("reportAchievement", param);
            
        }

        public static void resetAchievements()
        {

        }

        
        public static void reportCachedAchievements()
        {

        }

        public static void saveCachedAchievements()
        {

        }

        public static void showAchievements()
        {
            // Plain no-argument forwarding.
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("showAchievements");
        }
        
		//-----------------------------------------------------
		//Purcharse

		/// <summary>
		/// Purchase the specified objid and itemType. 
		/// </summary>
		/// <param name="objid">Objid.</param>
		/// <param name="itemType">Item type.</param>
		public static void purchase(string objid, int itemType=PARAM_PURCHASE_ITEM_TYPE_CONSUMPTIVE)
		{
            AndroidJavaClass ajc = getAndroidJavaClass();
            // Boxed as (String, int). For example, purchase("gems") with the default type sends
            // ("gems", 1). The call returns nothing; setPurchaseSuccCallBack_android registers the
            // receiving method names under the PURCHASE and FETCH_PRICE keys.
            object[] param = new object[2];
            param[0]=objid;
            param[1]=itemType;
			ajc.CallStatic("purchase", param);
		}

        /// <summary>
        /// Get all in-app purchase information of the specified IAP items
        /// 
        /// </summary>
        /// <param name="iapnames">Specified IAP item Ids</param>
        public static void getAllProductsInfo(IntPtr[] iapnames, int iapcount)
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            // Reads the first iapcount pointers into managed strings; iapnames needs at least that
            // many entries.
            string[] unpackagedIAPNames = new string[iapcount];
            for (int i = 0; i < iapcount; i++)
            {
                unpackagedIAPNames[i] = Marshal.PtrToStringAuto(iapnames[i]);
            }
            // Here the array is stored in one object-array slot, so Java receives it as a single
            // String[] argument followed by the count. For example, two ids arrive as (String[2],
            // 2).
            object[] param = new object[2];
            param[0] = unpackagedIAPNames;
            param[1] = iapcount;
			ajc.CallStatic("getAllProductsInfo",param);        
        }

        public static void getAllProductsInfoNew(IntPtr[] iapnames, int iapcount, IntPtr[] subsNames, int subsCount)
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            // Each array is sized from its own count, so the product list and the subscription
            // list can each be empty without affecting the other.
            string[] unpackagedIAPNames = new string[iapcount];
            for (int i = 0; i < iapcount; i++)
            {
                unpackagedIAPNames[i] = Marshal.PtrToStringAuto(iapnames[i]);
            }

            string[] unpackagedSubsNames = new string[subsCount];
            for (int i = 0; i < subsCount; i++)
            {
                unpackagedSubsNames[i] = Marshal.PtrToStringAuto(subsNames[i]);
            }

            // Java receives four arguments: product ids, their count, subscription ids, and their
            // count.
            object[] param = new object[4];
            param[0] = unpackagedIAPNames;
            param[1] = iapcount;
            param[2] = unpackagedSubsNames;
            param[3] = subsCount;
            ajc.CallStatic("getAllProductsInfoNew", param);
        }

        /// <summary>
        /// Restores the purchase.
        /// </summary>
        public static void restorePurchase()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("restorePurchase");
        }

        public static void setPurchaseSuccCallBack_IOS(string gameObjectName, delpurchaseCallBack purchasefunc, delgetProductPriceCallBack getpricefunc)
        {
            try{
            } catch (Exception e){
                Debug.Log("Error when IxlatorIAPSDK.setPurchaseSuccCallBack:" + e.Message);
            }
        }

        public static void setPurchaseSuccCallBack_android(string gameObjectName, string purchasefunc_name, string getpricefunc_name)
        {
            try
            {
                // Unlike the delegate-based registrations, this one takes method names as plain
                // strings, so nothing on the C# side checks that the methods exist. The purchase
                // key (2) is registered before the price key (1).
                subscribeUnityCallBackFunctions(CALLBACK_TYPE_PURCHASE, gameObjectName, purchasefunc_name);
                subscribeUnityCallBackFunctions(CALLBACK_TYPE_FETCH_PRICE, gameObjectName, getpricefunc_name);
            }
            catch (Exception e)
            {
                Debug.Log("Error when IxlatorIAPSDK.setPurchaseSuccCallBack:" + e.Message);
            }
        }
        
        /// <summary>
        /// Shows the rate app.
        /// 
        /// </summary>
        public static void showRateApp(string sname ,string sid)
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            // The two strings become two Java String arguments: the name first, then the id.
            string[] param = new string[2];
            param[0]=sname;
            param[1]=sid;
			ajc.CallStatic("showRateApp",param);
        }

        public static void dianZan()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("dianZan");
        }
        
		/// <summary>
		/// Twitters the follow.
		/// </summary>
		public static void twitterFollow()
		{
            try
            {
                // Opens the constant URL through Unity rather than the plugin, so it needs no Java
                // handle and also runs off Android. Any exception is logged and not rethrown.
                Application.OpenURL(TWITTER_URL);
            }
            catch (Exception e)
            {
                Debug.Log("Error when IxlatorIAPSDK.twitterFollow:" + e.Message);
            }
		}
		
		/// <summary>
		/// Emails to.
		/// </summary>
        public static void emailTo(string address = FEEDBACK_EMAIL, string subject = FEEDBACK_SUBJECT)
		{
			// Builds "mailto:" + address + "?subject=" + the escaped subject. Only the subject is
			// URL-escaped, as UTF-8; the address is inserted as given.
			string mailto = FEEDBACK_CONTENT_START + address + FEEDBACK_CONTENT_CONNECTOR;
			// Escaping runs before the try, so an exception thrown here is not caught by the
			// handler below.
			string feedback = mailto + WWW.EscapeURL(subject, System.Text.Encoding.UTF8);
            try
            {
                Application.OpenURL(feedback);
            }
            catch (Exception e)
            {
                Debug.Log("Error when IxlatorIAPSDK.emailTo:" + e.Message);
            }
		}

		
		/*share app*/
		/// <summary>
		/// Shares the app.
		/// </summary>
		/// <param name="stext">Stext.</param>
		/// <param name="img">Image.</param>
		public static void shareApp(string stext,string img,string sname,string sid)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// The four strings become four Java String arguments in order: text, image, name and
			// id.
			string[] param = new string[4];
			param[0] = stext;
			param[1] = img;
			param[2]=sname;
			param[3]=sid;
			ajc.CallStatic("shareApp",param);
		}

		public static void shareAppAllUrl(string stext,string img,string sname,string sid)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Has the same four-String shape and order as shareApp; only the Java method name
			// differs.
			string[] param = new string[4];
			param[0] = stext;
			param[1] = img;
			param[2]=sname;
			param[3]=sid;
			ajc.CallStatic("shareAppAllUrl",param);
		}


		//test function
		public static void setTestFunc2(string pTestData)
		{			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// The one-element string array becomes a single Java String argument.
			string[] param = new string[1] { pTestData };
            ajc.CallStatic("setTestFunc2", param);
		}


		public static void setTestFuncCallBack(string gameObjectName, testFuncCallback pTestCallback)
		{
			try{
				// Registers under key 0 (NOT_DEFINED), which no other registration in this class
				// uses.
				subscribeUnityCallBackFunctions(CALLBACK_TYPE_NOT_DEFINED, gameObjectName, pTestCallback.Method.Name);
			}catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.setTestFuncCallBack:" + e.Message);
			}
		}
		
		public static void showIRate()
		{
			try{
                // Calls setTestFunc2 with the IRATE constant. This try catches the
                // NullReferenceException that setTestFunc2 throws off Android, so unlike most
                // direct calls this one only logs.
                setTestFunc2(FUNCTION_NAME_IRATE);
            }catch (Exception e){
				Debug.Log("Error when IxlatorIAPSDK.showIRate:" + e.Message);
			}
		}

		
		/// <summary>
		/// Adds the push ad.
		/// </summary>
		/// <param name="pAppName">P app name.</param>
		/// <param name="pLinkAddress">P link address.</param>
		public static void addPushAd(string pAppName, int pLinkAddress = PUSH_ADS_LINK_ADDRESS_DEFAULT)
		{	
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Boxed as (String, int); when the caller leaves out pLinkAddress, the link argument
			// is PUSH_ADS_LINK_ADDRESS_DEFAULT.
			object[] param = new object[2];
			param[0] = pAppName;
			param[1] = pLinkAddress;
            ajc.CallStatic("addPushAd", param);
		}

		public static bool ifSucFetchPushAd()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			int flag = ajc.CallStatic<int>("ifSucFetchPushAd");
			
			// The comparison replaces the if/else used by the other checks, with the same result:
			// true only for 1.
			return (flag == FLAG_FETCH_PUSHAD_SUCCESS);			
		}

		public static void fetchPushAd(string pAppName, int pLinkAddress)
		{
            // Has the same (String, int) shape as addPushAd, but pLinkAddress has no default here.
            object[] param = new object[2];
			param[0] = pAppName;
			param[1] = pLinkAddress;
			AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("fetchPushAd",param);
		}
		
		/// <summary>
		/// Shows the push ad.
		/// </summary>
		public static void showPushAd()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("showPushAd");
		}

        /// <summary>
        /// show local push ad
        /// </summary>
		public static void showLocalPushAd(string imgPath, string packageName, int isShowInstallAnimation)
        {
            // Java receives (String, String, int); the install-animation switch is an int, not a
            // bool.
            object[] param = new object[3];
            param[0] = imgPath;
            param[1] = packageName;
			param[2] = isShowInstallAnimation;
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("showLocalPushAd", param);
        }		
		


		//android pay			
		
		/// <summary>
		/// 	Declares the user - owned products that are not consumable.
		/// </summary>
		/// <param name="itemNames">Array containing IAP item names that are not consumable.</param>
		public static void declareNoneConsumableProducts(string[] itemNames){		
			// A null array returns before any Java call, so even off Android a null input does not
			// throw. An empty array is still sent, as (String[0], 0).
			if (itemNames == null) return;
			AndroidJavaClass ajc = getAndroidJavaClass();
			object[] param = new object[2];
			param[0] = itemNames;
			// The count comes from itemNames.Length, so it always matches the array that is sent.
			param[1] = itemNames.Length;
			ajc.CallStatic("declareNoneConsumableProducts", param);
		}





		//faceBook
		public static void faceBook(string sName,string sID)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Two Strings in order: name, then id.
			string[] param = new string[2];
			param[0] = sName;
			param[1] = sID;
			ajc.CallStatic("faceBook",param);
		}
        
		public static void instagram(string sName)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument.
			string[] param = new string[1];
			param[0] = sName;
			ajc.CallStatic("instagram",param);
		}

		public static void twitter(string sName)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument, in the same shape as instagram.
			string[] param = new string[1];
			param[0] = sName;
			ajc.CallStatic("twitter",param);
		}

		public static void shareAppFacebook(string stext,string img,string sname,string sid)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Four Strings in order: text, image, name, id, the same as shareApp.
			string[] param = new string[4];
			param[0] = stext;
			param[1] = img;
			param[2]=sname;
			param[3]=sid;
			ajc.CallStatic("shareAppFacebook",param);
		}

		public static void shareAppTwitter(string stext,string img,string sname,string sid)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Same four-String shape; only the Java method differs.
			string[] param = new string[4];
			param[0] = stext;
			param[1] = img;
			param[2]=sname;
			param[3]=sid;
			ajc.CallStatic("shareAppTwitter",param);
		}

		public static void shareAppInstagram(string stext,string img,string sname,string sid)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Same four-String shape; only the Java method differs.
			string[] param = new string[4];
			param[0] = stext;
			param[1] = img;
			param[2]=sname;
			param[3]=sid;
			ajc.CallStatic("shareAppInstagram",param);
		}

		//GameAnalytics
		public static void gameAnalyticsChargeReq(string orderid,string iapid,double amount,string currencyType,double virtualAmount,string payType)
		{
		}

		public static void gameAnalyticsChargeSuccess(string sName)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Only the name comes from the caller; the second and third Java arguments are always
			// the two fixed texts set below, so Java receives three Strings.
			string[] param = new string[3];
			param[0] = sName;
			param[1] = "itemtype";
			param[2] = "wherebuy";

			ajc.CallStatic("gameAnalyticsChargeSuccess",param);
		}
		
		public static void gameAnalyticsMissionBegin(string sName)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument: the mission name.
			string[] param = new string[1];
			param[0] = sName;
			ajc.CallStatic("gameAnalyticsMissionBegin",param);
		}

		public static void gameAnalyticsMissionComplete(string sName)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument, matching gameAnalyticsMissionBegin.
			string[] param = new string[1];
			param[0] = sName;
			ajc.CallStatic("gameAnalyticsMissionComplete",param);
		}

		public static void gameAnalyticsMissionFailed(string sName,string sCause)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Two Strings: the mission name, then the cause.
			string[] param = new string[2];
			param[0] = sName;
			param[1] = sCause;
			ajc.CallStatic("gameAnalyticsMissionFailed",param);
		}

		public static void gameAnalyticsEvent(string sName)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument: the event name.
			string[] param = new string[1];
			param[0] = sName;
			ajc.CallStatic("gameAnalyticsEvent",param);
		}

        public static long getGameanalyticsCfgLong(string strKey)
        {
            string[] param = new string[1];
            param[0] = strKey;
            AndroidJavaClass ajc = getAndroidJavaClass();
            // CallStatic<long> needs the Java method to return a long; the key is the only
            // argument.
            return ajc.CallStatic<long>("getGameanalyticsCfgLong", param);
        }

        public static string getGameanalyticsCfgString(string strKey)
        {
			string[] param = new string[1];
			param[0] = strKey;
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's String result directly; no default value is used on this side.
			return ajc.CallStatic<string>("getGameanalyticsCfgString",param);
        }




        //AD wall
        public static bool isSucFetchAppWall()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            // Uses the same 1-means-true mapping as the other bool checks.
            int flag = ajc.CallStatic<int>("isSucFetchAppWall");
            if (flag == 1)
                return true;
            else
                return false;
        }

		public static void showAppWall()
		{			
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("showAppWall");
		}

        public static void showExitAppWall()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("showExitAppWall");
        }

        public static void showFacebookTestBanner(string sHashID)
        {
            string[] param = new string[1];
            // One String argument.
            param[0] = sHashID;
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("showFacebookTestBanner", param);
        }

        public static void openStore()
        {
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("openStore");
        }

        public static void openStoreApp(string sPackageName)
        {
            string[] param = new string[1];
            // One String argument: the package name.
            param[0] = sPackageName;
            AndroidJavaClass ajc = getAndroidJavaClass();
            ajc.CallStatic("openStoreApp", param);
        }

		public static bool isFacebookAlreadyLogin()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Uses the same 1-means-true mapping.
			int flag = ajc.CallStatic<int>("isFacebookAlreadyLogin");
			if (flag == 1)
				return true;
			else
				return false;   		
		}
        
		public static void loginFacebook()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("loginFacebook");	
		}


		public static void logoutFacebook()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("logoutFacebook");	
		}
        
		public static void shareFacebook(string shareUrl, string shareTitle, string shareDescription)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Three Strings in order: URL, title, description.
			string[] param = new string[3];
			param[0] = shareUrl;
			param[1] = shareTitle;
			param[2] = shareDescription;
			ajc.CallStatic("shareFacebook", param);	
		}
        
        public static void inviteFacebook(string appLinkUrl ,string previewImgUrl)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Two Strings: the app link URL, then the preview image URL.
			string[] param = new string[2];
			param[0] = appLinkUrl;
			param[1] = previewImgUrl;
			ajc.CallStatic("inviteFacebook", param);	
		}


		public static void requestPublishPermission()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("requestPublishPermission");	
		}


		public static void facebookSubmitScore(int score)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// The object array keeps the score as a boxed int, so Java receives an int rather than
			// a String.
			object[] param = new object[1];		
			param[0] = score;
			ajc.CallStatic("facebookSubmitScore", param);	
		}

		
		public static void getFacebookFriendsScore()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("getFacebookFriendsScore");	
		}

		public static void getFacebookFriendsImage(string strUserId)
		{
			// One String argument: the user id.
			string[] param = new string[1];
			param[0] = strUserId;
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("getFacebookFriendsImage", param);	
		}


		public static string getFacebookUserID()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();			
			// Returns Java's String result directly.
			return ajc.CallStatic<string>("getFacebookUserID");
		}


		public static string getFacebookUserName()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();			
			return ajc.CallStatic<string>("getFacebookUserName");
		}


		public static void appsFlyerEvent(string strEvent)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument: the event name.
			string[] param = new string[1];
			param[0] = strEvent;
			ajc.CallStatic("appsFlyerEvent",param);
		}

		public static void appsFlyerMissionBegin(string strLevel)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument: the level.
			string[] param = new string[1];
			param[0] = strLevel;
			ajc.CallStatic("appsFlyerMissionBegin",param);
		}


		public static void appsFlyerMissionComplete(string strLevel)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			string[] param = new string[1];
			param[0] = strLevel;
			ajc.CallStatic("appsFlyerMissionComplete",param);
		}


		public static void appsFlyerMissionFailed(string strLevel)
		{
			
			// One String argument, in the same shape as the other appsFlyer mission calls.
			AndroidJavaClass ajc = getAndroidJavaClass();
			string[] param = new string[1];
			param[0] = strLevel;
			ajc.CallStatic("appsFlyerMissionFailed",param);
		}

		public static void tenjinEvent(string strEvent)
		{			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument.
			string[] param = new string[1];
			param[0] = strEvent;
			ajc.CallStatic("tenjinEvent",param);
		}


		public static void tenjinEventWithValue(string strEvent, int nVal)
		{			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Boxed as (String, int).
			object[] param = new object[2];
			param[0] = strEvent;
			param[1] = nVal;
			ajc.CallStatic("tenjinEventWithValue",param);
		}

		public static void mixPanelEvent(string strEvent)
		{			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument.
			string[] param = new string[1];
			param[0] = strEvent;
			ajc.CallStatic("mixPanelEvent",param);
		}


		public static void mixPanelSetPeopleProperty(string strName, string strValue)
		{			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Two Strings: property name, then value.
			object[] param = new object[2];
			param[0] = strName;
			param[1] = strValue;
			ajc.CallStatic("mixPanelSetPeopleProperty",param);
		}


		public static void mixPanelSetPeoplePropertyDouble(string strName, double dbValue)
		{			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Boxed as (String, double); the value reaches Java as a double.
			object[] param = new object[2];
			param[0] = strName;
			param[1] = dbValue;
			ajc.CallStatic("mixPanelSetPeoplePropertyDouble",param);
		}



		public static void mixPanelRegisterSuperProperty(string strName, string strValue)
		{			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Two Strings: property name, then value.
			object[] param = new object[2];
			param[0] = strName;
			param[1] = strValue;
			ajc.CallStatic("mixPanelRegisterSuperProperty",param);
		}


		public static void mixPanelRegisterSuperPropertyOnce(string strName, string strValue)
		{			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Has the same (String, String) shape as mixPanelRegisterSuperProperty; only the Java
			// method differs.
			object[] param = new object[2];
			param[0] = strName;
			param[1] = strValue;
			ajc.CallStatic("mixPanelRegisterSuperPropertyOnce",param);
		}
        
		
		public static bool isGSAlreadyLogin()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Uses the same 1-means-true mapping.
			int flag = ajc.CallStatic<int>("isGSAlreadyLogin");
			if (flag == 1)
				return true;
			else
				return false;   		
		}

		public static void loginGS(string strUserName)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument: the user name.
			string[] param = new string[1];
			param[0] = strUserName;
			ajc.CallStatic("loginGS", param);	
		}


		public static void loginGSWithFacebook()
		{
			// No arguments; the method returns nothing.
			AndroidJavaClass ajc = getAndroidJavaClass();	
			ajc.CallStatic("loginGSWithFacebook");	
		}
        

		public static void submitGSScore(string strScoreEvtKey, string strScoreEvtAttr, int score)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Boxed as (String, String, int), with the score last.
			object[] param = new object[3];
			param[0] = strScoreEvtKey;
			param[1] = strScoreEvtAttr;
			param[2] = score;
			ajc.CallStatic("submitGSScore", param);	
		}	


		public static void getAroundMeGSScore(string strLBShortCode, string strScoreEvtAttr, int entryCount)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Boxed as (String, String, int), with the entry count last.
			object[] param = new object[3];
			param[0] = strLBShortCode;
			param[1] = strScoreEvtAttr;
			param[2] = entryCount;
			ajc.CallStatic("getAroundMeGSScore", param);	
		}		
        


		public static void changeGSDisplayName(string strUserName)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument: the new display name.
			string[] param = new string[1];
			param[0] = strUserName;
			ajc.CallStatic("changeGSDisplayName", param);	
		}

		
		public static void submitGSGameData(string strEventKey, string strAttributeKeyName, string strAttributeKeyValue, string strAttributeName, string strAttributeData)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Five Strings, sent in the order the parameters are declared.
			object[] param = new object[5];
			param[0] = strEventKey;
			param[1] = strAttributeKeyName;
			param[2] = strAttributeKeyValue;
			param[3] = strAttributeName;
			param[4] = strAttributeData;
			ajc.CallStatic("submitGSGameData", param);	
		}	
		
		public static void getGSGameData(string strEventKey, string strAttributeKeyName, string strAttributeKeyValue)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			object[] param = new object[5];
			param[0] = strEventKey;
			param[1] = strAttributeKeyName;
			param[2] = strAttributeKeyValue;
			ajc.CallStatic("getGSGameData", param);	
		}	
		
		public static void initLocalVideo(string strPath, int nWidth, int nHeight)
        {
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Boxed as (String, int, int): path, width, height.
			object[] param = new object[3];
			param[0] = strPath;
			param[1] = nWidth;
			param[2] = nHeight;
			ajc.CallStatic("initLocalVideo", param);	
        }

		public static int ifSucFetchLocalVideo()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's int unchanged.
			return ajc.CallStatic<int>("ifSucFetchLocalVideo");	
		}


		public static void showLocalVideo()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("showLocalVideo");	
		}		

		public static void initCrossPromotionLocalVideo(string packageName, string strPath, int nWidth, int nHeight)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Boxed as (String, String, int, int): package name, path, width, height.
			object[] param = new object[4];
			param[0] = packageName;
			param[1] = strPath;
			param[2] = nWidth;
			param[3] = nHeight;
			ajc.CallStatic("initCrossPromotionLocalVideo", param);	
		}
		
		public static int ifSucCrossPromotionLocalVideo()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's int unchanged.
			return ajc.CallStatic<int>("ifSucCrossPromotionLocalVideo");	
		}
		
		
		public static void showCrossPromotionLocalVideo()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// No arguments; the method returns nothing.
			ajc.CallStatic("showCrossPromotionLocalVideo");	
		}

		public static int ifSucFetchNativeBanner()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's int unchanged, unlike the bool-returning ifSucFetchBanner.
			return ajc.CallStatic<int>("ifSucFetchNativeBanner");	
		}
		
		public static void showNativeBanner()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("showNativeBanner");	
		}	
        
		public static void hideNativeBanner()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("hideNativeBanner");	
		}

		public static string getSignatureMd5()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's String result directly.
			return ajc.CallStatic<string>("getSignatureMd5");	
		}

		/*
		* return  0 no
		*         1 yes
		*/
		public static int isHaveMicrophone()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			return ajc.CallStatic<int>("isHaveMicrophone");
		}

		
		public static void requestMicrophone()
		{
			// No arguments; the method returns nothing.
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("requestMicrophone");
		}

		public static void requestExternalStorage()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("requestExternalStorage");
		}


		public static void requestCamera()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("requestCamera");
		}

		public static int isPermissionCameraGranted()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's int unchanged.
			return ajc.CallStatic<int>("isPermissionCameraGranted");
		}

		public static void requestAlbum()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("requestAlbum");
		}

		public static int isPermissionAlbumGranted()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's int unchanged.
			return ajc.CallStatic<int>("isPermissionAlbumGranted");
		}

		/*
		* requestPermission
		*   android.Manifest.permission.CAMERA
		*   android.Manifest.permission.READ_EXTERNAL_STORAGE
		*/
		public static void requestPermission(string strPermission)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			string[] param = new string[1];
			param[0] = strPermission;
			// The permission text is the single String argument.
			ajc.CallStatic("requestPermission", param);	
		}


		/*
		* isPermissionGranted
		*   android.Manifest.permission.CAMERA
		*   android.Manifest.permission.READ_EXTERNAL_STORAGE
		*/
		public static int isPermissionGranted(string strPermission)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();

			string[] param = new string[1];
			param[0] = strPermission;
			// The permission text is the single String argument, and the int result comes back
			// raw.
			return ajc.CallStatic<int>("isPermissionGranted", param);			
		}

		public static int isNotificationEnabled()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's int unchanged.
			return ajc.CallStatic<int>("isNotificationEnabled");
		}


		public static void goToSet()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("goToSet");	
		}


		public static int getBannerHeightPx()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's int unchanged.
			return ajc.CallStatic<int>("getBannerHeightPx");
		}
     

		
		public static void oneLink(string name)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			string[] param = new string[1];
			param[0] = name;
			// One String argument.
			ajc.CallStatic("oneLink", param);
		}

		public static int isNetworkConnected()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's int unchanged.
			return ajc.CallStatic<int>("isNetworkConnected");
		}

		public static string getMixpanelCfgString(string strKey)
		{
			string[] param = new string[1];
			param[0] = strKey;
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String key; returns Java's String directly.
			return ajc.CallStatic<string>("getMixpanelCfgString",param);
		}

        public static long getMixpanelCfgLong(string strKey)
        {
            string[] param = new string[1];
            param[0] = strKey;
            AndroidJavaClass ajc = getAndroidJavaClass();
            // One String key; CallStatic<long> needs a Java long return.
            return ajc.CallStatic<long>("getMixpanelCfgLong", param);
        }



		public static string getFrieBaseCfgString(string strKey)
		{
			string[] param = new string[1];
			param[0] = strKey;
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String key; returns Java's String directly.
			return ajc.CallStatic<string>("getFrieBaseCfgString",param);
		}

		public static long getFrieBaseCfgLong(string strKey)
		{
			string[] param = new string[1];
			param[0] = strKey;
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String key; the return is read as a long.
			return ajc.CallStatic<long>("getFrieBaseCfgLong",param);
		}

		public static string getFirebaseRankID()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// No arguments; returns Java's String directly.
			return ajc.CallStatic<string>("getFirebaseRankID");
		}

		public static string getFireBaseDBData(string strUrl)
		{
			string[] param = new string[1];
			param[0] = strUrl;
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument, and the String result comes back directly.
			return ajc.CallStatic<string>("getFireBaseDBData",param);
		}

		public static void submitFireBaseScore(string strGame, int nScore)
		{
			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Boxed as (String, int): game, then score.
			object[] param = new object[2];
			param[0] = strGame;
			param[1] = nScore;
			ajc.CallStatic("submitFireBaseScore",param);
		}

		public static void getFireBaseScores(string strGame)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument; the method returns nothing.
			string[] param = new string[1];
			param[0] = strGame;
			ajc.CallStatic("getFireBaseScores",param);
		}


		public static void getFireBaseInfoboxVersion(string strGame)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument; the method returns nothing.
			string[] param = new string[1];
			param[0] = strGame;
			ajc.CallStatic("getFireBaseInfoboxVersion",param);
		}


		public static void getFireBaseInfoboxUpdate(string strGame, string strLanguage)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
            // Two Strings in an object array: game, then language.
            object[] param = new object[2];
            param[0] = strGame;
            param[1] = strLanguage;
			ajc.CallStatic("getFireBaseInfoboxUpdate",param);
		}


		public static void uploadFirebaseFile(string strGameName, string strFilePath, string strMetaDataKeys)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Three Strings: game name, file path, metadata keys.
			object[] param = new object[3];
			param[0] = strGameName;
			param[1] = strFilePath;
			param[2] = strMetaDataKeys;
			ajc.CallStatic("uploadFirebaseFile",param);
		}

		public static void forceUploadFirebaseFile(string strGameName, string strFilePath, string strMetaDataKeys)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Same three-String shape as uploadFirebaseFile; only the Java method differs.
			object[] param = new object[3];
			param[0] = strGameName;
			param[1] = strFilePath;
			param[2] = strMetaDataKeys;
			ajc.CallStatic("forceUploadFirebaseFile",param);
		}


		public static void downloadFirebaseFile(string strGameName, string strFileName, string strFileTmp)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Three Strings: game name, file name, temporary file name.
			object[] param = new object[3];
			param[0] = strGameName;
			param[1] = strFileName;
			param[2] = strFileTmp;
			ajc.CallStatic("downloadFirebaseFile",param);
		}

		public static void forceDownloadFirebaseFile(string strGameName, string strFileName, string strFileTmp)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Same three-String shape as downloadFirebaseFile.
			object[] param = new object[3];
			param[0] = strGameName;
			param[1] = strFileName;
			param[2] = strFileTmp;
			ajc.CallStatic("forceDownloadFirebaseFile",param);
		}


		public static void getFirebaseMetaData(string strGameName, string strFileName, string strMetaDataKeys)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Three Strings: game name, file name, metadata keys.
			object[] param = new object[3];
			param[0] = strGameName;
			param[1] = strFileName;
			param[2] = strMetaDataKeys;
			ajc.CallStatic("getFirebaseMetaData",param);
		}

		public static int cancelDownloadFirebaseFile()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's int unchanged.
			return ajc.CallStatic<int>("cancelDownloadFirebaseFile");
		}

		public static void isNeedDownloadFirebaseFile(string strGameName, string strFileName)
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Two Strings. The method is void, so its answer is not available from this call.
			object[] param = new object[2];
			param[0] = strGameName;
			param[1] = strFileName;
			ajc.CallStatic("isNeedDownloadFirebaseFile",param);
		}

		public static string getLocalLanguage()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's String directly.
			return ajc.CallStatic<string>("getLocalLanguage");
		}

		public static string getAllLocalLanguage()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's String directly.
			return ajc.CallStatic<string>("getAllLocalLanguage");
		}

		public static long getNetUTCTimeSec()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// The return is read as a long.
			return ajc.CallStatic<long>("getNetUTCTimeSec");
		}

		public static long getSubscriptionExpireDateSec()
		{
			return 0;
		}

		public static int getVersion()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's int unchanged.
			int nVersion = ajc.CallStatic<int>("getVersion");
			return nVersion;
		}


		public static int getInfoboxVersion()
		{
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Returns Java's int unchanged.
			int nVersion = ajc.CallStatic<int>("getInfoboxVersion");
			return nVersion;
		}


		public static int ifInstallSoftware(string packageName)
		{
			string[] param = new string[1];
			// One String argument; the int result comes back raw.
			param[0] = packageName;
			AndroidJavaClass ajc = getAndroidJavaClass();
			return ajc.CallStatic<int>("ifInstallSoftware",param);
		}

		public static void openUrl(string strUrl)
		{
			// Goes through the Java plugin, unlike twitterFollow and emailTo, which use
			// Application.OpenURL.
			string[] param = new string[1];
			param[0] = strUrl;
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("openUrl",param);
		}

		public static void requestImpressionUrl(string strUrl)
		{
			string[] param = new string[1];
			// One String argument; the method returns nothing.
			param[0] = strUrl;
			AndroidJavaClass ajc = getAndroidJavaClass();
			ajc.CallStatic("requestImpressionUrl",param);
		}

		
		public static string GetInternalPath()
		{
			// This initial value is always replaced by the Java result; if the call throws, the
			// exception propagates and nothing is returned.
			string strSDCardPath = "";
			AndroidJavaClass ajc = getAndroidJavaClass();
			strSDCardPath = ajc.CallStatic<string>("GetInternalPath");
			return strSDCardPath;
		}

		public static void startNotification(int notificationID, int day,int hour,int minute, string strTitle, string strContent)
        {
			// The only method here that uses the activity class handle instead of the plugin
			// handle.
			AndroidJavaClass ajc = getAndroidActivityJavaClass();
			// Boxed as four ints followed by two Strings: id, day, hour, minute, title, content.
			object[] param = new object[6];
			param[0] = notificationID;
			param[1] = day;
			param[2] = hour;
			param[3] = minute; 
			param[4] = strTitle;
			param[5] = strContent;			
			ajc.CallStatic("startNotification", param); 
		}		
		
		public static void cancelAllNotifications()
		{	
		}

		public static void saveImageToPhotoAlbum(string path)
		{	
			AndroidJavaClass ajc = getAndroidJavaClass();
			// The object array passes the path as one String argument.
			object[] param = new object[1];
			param[0] = path;
			ajc.CallStatic("saveImageToPhotoAlbum",param);
		}


		public static void vibrate(long milSec, int count)
		{	
			AndroidJavaClass ajc = getAndroidJavaClass();
			object[] param = new object[1];
			// milSec is boxed as a long, so Java receives a long, not an int, as the single
			// argument.
			param[0] = milSec;
			ajc.CallStatic("vibrate",param);
		}



		public static void copyToClipboard(string strText)
		{	
			AndroidJavaClass ajc = getAndroidJavaClass();			
			// One String argument.
			string[] param = new string[1] { strText };
			ajc.CallStatic("copyToClipboard",param);
		}

		public static void selectFromAlbum()
		{	
			AndroidJavaClass ajc = getAndroidJavaClass();			
			// No arguments; the method returns nothing.
			ajc.CallStatic("selectFromAlbum");
		}

		public static void firebaseEvent(string sName)
		{			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// One String argument.
			string[] param = new string[1];
			param[0] = sName;
			ajc.CallStatic("firebaseEvent",param);
		}


		public static void firebaseSetUserProperty(string strName, string strValue)
		{			
			AndroidJavaClass ajc = getAndroidJavaClass();
			// Two Strings: property name, then value.
			object[] param = new object[2];
			param[0] = strName;
			param[1] = strValue;
			ajc.CallStatic("firebaseSetUserProperty",param);
		}

		public static int getIsSubscriptionTrial()
		{
			return 0;
		}

		public static int isIphoneX()
        {
			AndroidJavaClass ajc = getAndroidJavaClass();			
			// Returns Java's int unchanged.
			int flag = ajc.CallStatic<int>("isIphoneX");
			return flag;
        }


    }
    
}
