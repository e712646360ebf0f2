/*
 * Holds the game's config tables and three saved records (system info, load info and shop goods),
 * kept in PlayerPrefs as LitJson strings. The first read of instance builds the object. It may
 * wipe stored data, then fills dictionaries and default records from Resources assets. It writes
 * those defaults for any key whose string is empty, then reads all three keys back so stored data
 * replaces the defaults. saveString and readStrig each work on one record chosen by ClassType, and
 * CloseString empties all three keys.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LitJson;

public class StringMessage {
    /// <summary>
    /// Created on the first access of instance.
    /// </summary>
    private static StringMessage _stringMessage;
    /// <summary>
    /// Keyed by Info.ID; Add throws on a repeated ID in the config list.
    /// </summary>
    public Dictionary<int, Info> goodDic = new Dictionary<int, Info> ();
    /// <summary>
    /// Repeated IDs are skipped, so the first entry with each ID is kept.
    /// </summary>
    public Dictionary<int, SixInfo> sixDic = new Dictionary<int, SixInfo> ();
    /// <summary>
    /// As with goodDic, a repeated ID throws.
    /// </summary>
    public Dictionary<int, BatInfo> batDic = new Dictionary<int, BatInfo> ();
    /// <summary>
    /// Default record filled from the three dictionaries, then replaced by whatever is stored under
    /// Key.
    /// </summary>
    public SystemInfoMySelf useInfo = new SystemInfoMySelf ();
    public string Key = "sys";

    #region 购物类

    /// <summary>
    /// Keyed by Good.Name; repeated names keep the first entry.
    /// </summary>
    public Dictionary<string, Good> shopDict = new Dictionary<string, Good> ();
    public GoodInfo goodInfo = new GoodInfo ();
    public string Key_shop = "shop";

    #endregion

    #region 加载类

    /// <summary>
    /// Seeded field by field from the LoadConfig asset, then replaced by the record stored under
    /// Key_load.
    /// </summary>
    public LoadInfo loaInfo = new LoadInfo ();
    public string Key_load = "load";

    #endregion

    public StringMessage () {
        // GetInt returns 0 for a missing key, so a first run also wipes data. GuideOne is written
        // back as 0 here, so the wipe repeats each time the object is built until other code
        // stores a nonzero value.
        if (PlayerPrefs.GetInt ("GuideOne") == 0) {
            CloseString ();
            PlayerPrefs.SetInt ("isNeedRemanberLevel", 0);
            PlayerPrefs.SetInt ("Map", 0);
            PlayerPrefs.SetInt ("Grade", 0);
            PlayerPrefs.SetInt ("SaveHP", 0);
            PlayerPrefs.SetInt ("BestScore", 0);
            PlayerPrefs.SetString ("LastTime", string.Empty);
            PlayerPrefs.SetInt ("HashKey", 0);
            PlayerPrefs.SetInt ("GuideOne", 0);
            PlayerPrefs.SetInt ("GuideTwo", 0);
        }

        // The same wipe runs whenever GameManager.isCloseData is set, so TipManager.GameManager
        // must exist before the first access.
        if (TipManager.GameManager.isCloseData) {
            CloseString ();
            PlayerPrefs.SetInt ("isNeedRemanberLevel", 0);
            PlayerPrefs.SetInt ("Map", 0);
            PlayerPrefs.SetInt ("Grade", 0);
            PlayerPrefs.SetInt ("SaveHP", 0);
            PlayerPrefs.SetInt ("BestScore", 0);
            PlayerPrefs.SetString ("LastTime", string.Empty);
            PlayerPrefs.SetInt ("HashKey", 0);
            PlayerPrefs.SetInt ("GuideOne", 0);
            PlayerPrefs.SetInt ("GuideTwo", 0);
        }

        //--------------------------------------------------Infomation

        for (int i = 0; i < Resources.Load<SystemConfig> ("SystemConfig/System").inList.Count; i++) {
            // The resource is loaded again for each index as well as for the loop test.
            Info info = Resources.Load<SystemConfig> ("SystemConfig/System").inList[i];
            goodDic.Add (info.ID, info);
        }
        // Copies the dictionary values into useInfo.infoList in the dictionary's enumeration
        // order.
        for (int i = 0; i < goodDic.Count; i++) {
            var j = goodDic.ElementAt (i);
            useInfo.infoList.Add (j.Value);
        }
        //--------------------------------------------------Six
        for (int i = 0; i < Resources.Load<SystemConfig> ("SystemConfig/System").sixInfo.Count; i++) {
            SixInfo info = Resources.Load<SystemConfig> ("SystemConfig/System").sixInfo[i];
            // Unlike the Info and Bat tables, a duplicate ID here is ignored instead of throwing.
            if (!sixDic.ContainsKey (info.ID)) {
                sixDic.Add (info.ID, info);
            }
        }
        for (int i = 0; i < sixDic.Count; i++) {
            var j = sixDic.ElementAt (i);
            useInfo.sixInfo.Add (j.Value);
        }
        //-----------------------------BAT-----------------------

        for (int i = 0; i < Resources.Load<SystemConfig> ("SystemConfig/System").batInfo.Count; i++) {
            BatInfo info = Resources.Load<SystemConfig> ("SystemConfig/System").batInfo[i];
            // A duplicate ID throws ArgumentException and aborts construction of the singleton.
            batDic.Add (info.ID, info);
        }
        for (int i = 0; i < batDic.Count; i++) {
            var j = batDic.ElementAt (i);
            useInfo.batInfo.Add (j.Value);
        }
        //-----------------------------GOOD----------------------
        for (int i = 0; i < Resources.Load<ShopConfig> ("ui/Shop").GoodList.Count; i++) {
            Good Good = Resources.Load<ShopConfig> ("ui/Shop").GoodList[i];
            // Goods are indexed by name, so two goods with the same Name keep only the first.
            if (!shopDict.ContainsKey (Good.Name)) {
                shopDict.Add (Good.Name, Good);
            }
        }

        for (int i = 0; i < shopDict.Count; i++) {
            var j = shopDict.ElementAt (i);
            goodInfo.goodList.Add (j.Value);
        }

        //-----------------------------load-----------------------

        loaInfo.InitHp = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").InitHp;
        // Every LoadConfig value is copied one by one, so a field added to LoadInfo gets a default
        // only if it is also copied here.
        loaInfo.ChallangeCount = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").ChallangeCount;
        loaInfo.InitReliveProbability = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").InitReliveProbability;
        loaInfo.Page = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").Page;
        loaInfo.TimeCountDown = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").TimeCountDown;
        loaInfo.Award = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").Award;
        loaInfo.audio = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").audio;
        loaInfo.grade = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").grade;
        loaInfo.bomb_count = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").bomb_count;
        loaInfo.money = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").money;
        loaInfo.isLockChallange = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").isLockChallange;
        loaInfo.Message = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").Message;
        loaInfo.NowGrade = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").NowGrade;
        loaInfo.NowPage = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").NowPage;
        loaInfo.isSign = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").isSign;
        loaInfo.TimeOnLine = Resources.Load<LoadConfig> ("SystemConfig/LoadConfig").TimeOnLine;

        //-------------------------------useInfo-----------------------------------

        if (PlayerPrefs.GetString (Key) == string.Empty) {
            // Seeds storage only for keys that are still empty, so saved progress is not
            // overwritten by config here.
            saveString (ClassType.useInfo);
        }

        if (PlayerPrefs.GetString (Key_load) == string.Empty) {
            saveString (ClassType.loadInfo);
        }
        //------------------------
        if (PlayerPrefs.GetString (Key_shop) == string.Empty) {
            saveString (ClassType.goodInfo);
        }

        // Reading back replaces all three in-memory records with deserialized copies, so stored
        // values win over the config defaults built above.
        readStrig (ClassType.goodInfo);
        readStrig (ClassType.loadInfo);
        readStrig (ClassType.useInfo);
    }

    /// <summary>
    /// Lazy accessor: the first call runs the full constructor above, including any wipe.
    /// </summary>
    public static StringMessage instance {
        get {
            if (_stringMessage == null) {
                _stringMessage = new StringMessage ();
            }
            return _stringMessage;
        }
    }

    /// <summary>
    /// Serializes the chosen record with JsonMapper.ToJson and stores it only when the result is
    /// non-empty. A ClassType outside the three cases throws ArgumentOutOfRangeException.
    /// </summary>
    public void saveString (ClassType pe) {
        switch (pe) {
            case ClassType.useInfo:
                var use = JsonMapper.ToJson (useInfo);
                if (use != string.Empty) {
                    PlayerPrefs.SetString (Key, use);
                }
                break;
            case ClassType.loadInfo:
                var load = JsonMapper.ToJson (loaInfo);
                if (load != string.Empty) {
                    PlayerPrefs.SetString (Key_load, load);
                }
                break;
            case ClassType.goodInfo:
                var good = JsonMapper.ToJson (goodInfo);
                if (good != string.Empty) {
                    PlayerPrefs.SetString (Key_shop, good);
                }
                break;
            default:
                throw new System.ArgumentOutOfRangeException ("pe", pe, null);
        }
    }

    /// <summary>
    /// Returns the chosen record deserialized from PlayerPrefs and also assigns it to the matching
    /// field. The return type is object, so callers must cast it.
    /// </summary>
    public object readStrig (ClassType pe) {
        switch (pe) {
            case ClassType.useInfo:
                string useString = PlayerPrefs.GetString (Key);
                if (useString != string.Empty) {
                    useInfo = JsonMapper.ToObject<SystemInfoMySelf> (useString);
                    return useInfo;
                } else {
                    // An empty key is first filled from the current in-memory record and then read
                    // back, so the result is a fresh copy of that record.
                    saveString (ClassType.useInfo);
                    useString = PlayerPrefs.GetString (Key);
                    useInfo = JsonMapper.ToObject<SystemInfoMySelf> (useString);
                    return useInfo;
                }
            case ClassType.loadInfo:
                string loadString = PlayerPrefs.GetString (Key_load);
                if (loadString != string.Empty) {
                    loaInfo = JsonMapper.ToObject<LoadInfo> (loadString);
                    return loaInfo;
                } else {
                    saveString (ClassType.loadInfo);
                    loadString = PlayerPrefs.GetString (Key_load);
                    loaInfo = JsonMapper.ToObject<LoadInfo> (loadString);
                    return loaInfo;
                }
            case ClassType.goodInfo:
                string goodString = PlayerPrefs.GetString (Key_shop);
                if (goodString != string.Empty) {
                    goodInfo = JsonMapper.ToObject<GoodInfo> (goodString);
                    return goodInfo;
                } else {
                    saveString (ClassType.goodInfo);
                    goodString = PlayerPrefs.GetString (Key_shop);
                    goodInfo = JsonMapper.ToObject<GoodInfo> (goodString);
                    return goodInfo;
                }
            default:
                throw new System.ArgumentOutOfRangeException ("pe", pe, null);
        }
    }

    /// <summary>
    /// Writes empty strings to all three keys. The constructor and readStrig treat an empty value
    /// as absent and reseed it from the in-memory record.
    /// </summary>
    public void CloseString () {
        PlayerPrefs.SetString (Key, string.Empty);
        PlayerPrefs.SetString (Key_load, string.Empty);
        PlayerPrefs.SetString (Key_shop, string.Empty);
    }
}
