/*
 * Drives the challenge mode's level-select screen and starts a chosen level. On Awake the
 * component publishes itself as _instance and caches the panels; Start picks a bat entry and draws
 * the level map. Level state comes from the lists on TipManager.GameManager.SYSTEM and the current
 * Page/grade in LOAD, and is shown by toggling BG, Stage and IsLock children under the SIX
 * container. OnClikSixEvent checks a level's flag, records timing, counters and HP in PlayerPrefs,
 * and hands off to GameManager and UIManager. Six_isLockNextGrade and UpdateView change SYSTEM,
 * save it through SAVE_JSON and redraw the map.
 */
using System;
using DG.Tweening;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ChallangeModeCon : MonoBehaviour
{

	/// <summary>
	/// Re-runs a path lookup on every access, so it needs sixBtnPanel from Awake and returns null
	/// once that path stops resolving.
	/// </summary>
	private Transform SIX { get { return sixBtnPanel.transform.Find("MAP/BG_1/ViewPoint/SIX"); } }

	/// <summary>
	/// Set in Awake, so it points at whichever instance woke most recently.
	/// </summary>
	public static ChallangeModeCon _instance;

    public int SixModeNumber;
    public int BatModeNumber;

    /// <summary>
    /// Starts at 3 and is overwritten with the clicked id in OnClikSixEvent; Six_isLockNextGrade
    /// uses it directly as a sixInfo index.
    /// </summary>
    public int SixId = 3;
    public int BatId = 3;

    /// <summary>
    /// Scratch value that only carries the PlayerPrefs HP into GameManager.hp_count.
    /// </summary>
    private int getPlayerHP;

    private Transform sixBtnPanel;
    private DOTweenAnimation sixBtnPanel_Anim;
    private Transform selectpanel;

    public int NowReallyInitHp;

    [HideInInspector]
    public int ChllangeCount;

    public bool IsAlreadyPass = false;

    void Awake()
    {
        _instance = this;
        sixBtnPanel = transform.Find("SixBtnPanel");
        sixBtnPanel_Anim = sixBtnPanel.GetComponent<DOTweenAnimation>();

        selectpanel = transform.Find("MainPanel/SelectPanel");
    }

    private void Start()
    {

        // Stops at the first bat entry whose isLock is false; the level panel is drawn either way.
        for (int i = 0; i < TipManager.GameManager.SYSTEM.batInfo.Count; i++)
        {
            if (!TipManager.GameManager.SYSTEM.batInfo[i].isLock)
            {
                BatModeNumber = i;
                break;
            }
        }

        // Only SIX's state objects are set here; SixInitLevelPanelLevelNum, which writes the level
        // numbers, is not called from this class.
        InitSix();
    }

	/// <summary>
	/// Linear search by ID rather than by index; returns null when no entry matches.
	/// </summary>
	public SixInfo FindIsLockBySIX_Id(int id)
	{
		for (int i = 0; i < TipManager.GameManager.SYSTEM.sixInfo.Count; i++)
		{
			if (id == TipManager.GameManager.SYSTEM.sixInfo[i].ID)
			{
				return TipManager.GameManager.SYSTEM.sixInfo[i];
			}
		}

		return null;
	}

	/// <summary>
	/// Order matters: refuse a level whose isLock is false, record the pass state, write start time
	/// and counters, choose the starting HP, then start the level through GameManager and UIManager
	/// and save.
	/// </summary>
	public void OnClikSixEvent(int id)
	{
		// An entry whose isLock is false is treated as not yet playable; the reminder text depends
		// only on the device's system language.
		if (!FindIsLockBySIX_Id(id).isLock)
		{
			if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseTraditional)
			{
				TipManager.UIManager.ReminderActive("该关卡暂未解锁");
			}
			else
			{
				TipManager.UIManager.ReminderActive("the level is not unlocked yet");
			}

			return;
		}

		if (FindIsLockBySIX_Id(id).isPass)
		{
			IsAlreadyPass = true;
		}
		else
		{
			IsAlreadyPass = false;
		}

        PlayerPrefs.SetInt("isNeedRemanberLevel",0);

		TipManager.UIManager.ClickSixPanelStartButton();
        TipManager.UIManager.isEnterGamePanel = true;

        PlayerPrefs.SetInt("count_evn",0);

        TipManager.UIManager.PlayerPlayGameCount++;


        // Stores hour, minute, second and day as four separate ints, not as one timestamp.
        PlayerPrefs.SetInt("startHour", System.DateTime.Now.Hour);
        PlayerPrefs.SetInt("startMinute", System.DateTime.Now.Minute);
        PlayerPrefs.SetInt("startSecond", System.DateTime.Now.Second);
        PlayerPrefs.SetInt("startDay", System.DateTime.Now.Day);

        // A missing key reads as 0, so the first challenge stores 1.
        ChllangeCount = PlayerPrefs.GetInt("ChllangeCount");
        ChllangeCount += 1;
        PlayerPrefs.SetInt("ChllangeCount", ChllangeCount);

        // The number and ChllangeCount are joined as text, so a count of 5 sends
        // "Process_1:DayGameTime:10005".
        Analytics.Instance.Send("Process_1:DayGameTime:" + 1000 +  ChllangeCount);




        Physics.gravity = new Vector3(0, -20, 0);
        // Restart takes priority over the IsThroughLevel check, so the three HP keys are tried in
        // this fixed order.
        if (TipManager.UIManager.IsClickRestartControllerHP)
        {
            getPlayerHP = PlayerPrefs.GetInt("NowReallyInitHpFirstSmallLevel");
        }
        else if (!TipManager.UIManager.IsThroughLevel)
        {
            getPlayerHP = PlayerPrefs.GetInt("NowReallyInitHp");
        }
        else
        {
            getPlayerHP = PlayerPrefs.GetInt("NowReallyInitHpContinue");
        }

        TipManager.GameManager.hp_count = getPlayerHP;

        


        // Called before SixId and SixModeNumber are updated, so during this call they still hold
        // the previous level's id.
        TipManager.GameManager.ChallangeMode_SIX(id);

		SixId = id;
		SixModeNumber = id;

        TipManager.UIManager.OnClikChallangeStartBtn();

        TipManager.BallManager.isOpen = true;

        TipManager.GameManager.SAVE_JSON();
	}

	public void OnClick()
	{
		if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseTraditional)
		{
			TipManager.UIManager.ReminderActive("尽请期待");
		}
		else
		{
			TipManager.UIManager.ReminderActive("coming soon");
		}
	}

    /// <summary>
    /// Uses SixId as an index with no minus one while UpdateView uses ID - 1, so for SixId 3 this
    /// sets isLock on sixInfo[3], the entry after the one UpdateView marks. The guard uses the same
    /// 17 limit as SixInitLevelPanelLevelNum.
    /// </summary>
    public void Six_isLockNextGrade()
    {
        if (SixId > 17)
            return;

        TipManager.GameManager.SYSTEM.sixInfo[SixId].isLock = true;
        TipManager.GameManager.SAVE_JSON();

        InitSix();
    }

    /// <summary>
    /// Replays the level stored in SixModeNumber rather than SixId; the two only differ before the
    /// first click.
    /// </summary>
    public void TryAnginSix()
    {
        TipManager.GameManager.ChallangeMode_SIX(SixModeNumber);
        TipManager.GameManager.UpdateNewGrade();
    }

    /// <summary>
    /// When isSixMode is false nothing is marked or redrawn, but SAVE_JSON still runs.
    /// </summary>
    public void UpdateView(bool isSixMode, int ID)
    {
        if (isSixMode)
        {
            // ID is 1-based here: ID 1 marks sixInfo[0].
            TipManager.GameManager.SYSTEM.sixInfo[ID - 1].isPass = true;
            Init_SIX();
        }

        TipManager.GameManager.SAVE_JSON();
    }

    /// <summary>
    /// Both fields are scratch values reused by every pass of Init_SIX and are rewritten before
    /// each use.
    /// </summary>
    int sixMapIDMyself;

    int sixGradeMySelf;

    public void InitSix()
    {
        Init_SIX();
    }

    /// <summary>
    /// First sets each start button through InitSixLevelIsLock, then reveals every map entry with
    /// isLock true, and last marks the level from LOAD as the current one.
    /// </summary>
    public void Init_SIX()
    {
        InitSixLevelIsLock();

        for (int i = 0; i < TipManager.GameManager.SYSTEM.infoList.Count; i++)
        {

            for (int j = 0; j < TipManager.GameManager.SYSTEM.infoList[i].map.Count; j++)
            {

                // Each infoList entry covers two SIX children: map IDs 1 to 6 go to child 2k - 1
                // and IDs from 7 go to child 2k, shifted down by 6, where k is the entry's ID.
                if (TipManager.GameManager.SYSTEM.infoList[i].map[j].isLock)
                {
                    // Example: infoList ID 3 with map ID 8 gives child "6" and "Level2"; map ID 4
                    // gives child "5" and "Level4".
                    if (TipManager.GameManager.SYSTEM.infoList[i].map[j].ID >= 7)
                    {

                        sixMapIDMyself = TipManager.GameManager.SYSTEM.infoList[i].ID * 2;

                        sixGradeMySelf = TipManager.GameManager.SYSTEM.infoList[i].map[j].ID - 6;

                    }
                    else
                    {
                        sixMapIDMyself = TipManager.GameManager.SYSTEM.infoList[i].ID * 2 - 1;

                        sixGradeMySelf = TipManager.GameManager.SYSTEM.infoList[i].map[j].ID;
                    }

                    // Find returns null if that child is missing, so a map ID above 12 would throw
                    // here.
                    SIX.transform.Find(sixMapIDMyself + "/Level" + sixGradeMySelf + "/BG").gameObject.SetActive(false);
                    SIX.transform.Find(sixMapIDMyself + "/Level" + sixGradeMySelf + "/Stage").gameObject.SetActive(true);
                    SIX.transform.Find(sixMapIDMyself + "/Level" + sixGradeMySelf + "/IsLock").gameObject.SetActive(false);
                }
            }
        }


        // The same split as above: Page 2 with grade 4 gives "3/Level4", grade 9 gives "4/Level3".
        if (TipManager.GameManager.LOAD.grade >= 7)
        {
            sixMapIDMyself = TipManager.GameManager.LOAD.Page*2;

            sixGradeMySelf = TipManager.GameManager.LOAD.grade - 6;
        }
        else
        {
            sixMapIDMyself = TipManager.GameManager.LOAD.Page * 2 -1 ;

            sixGradeMySelf = TipManager.GameManager.LOAD.grade;
        }

        // Runs after the loop, so the current level always ends with IsLock shown even if the loop
        // had hidden it.
        SIX.transform.Find(sixMapIDMyself + "/Level" + sixGradeMySelf + "/BG").gameObject.SetActive(false);
        SIX.transform.Find(sixMapIDMyself + "/Level" + sixGradeMySelf + "/IsLock").gameObject.SetActive(true);

    }

    /// <summary>
    /// SIX children are named 1, 2, 3 and so on, so sixInfo[i] maps to child i + 1.
    /// </summary>
    private void InitSixLevelIsLock()
    {
        for (int i = 0; i < TipManager.GameManager.SYSTEM.sixInfo.Count; i++)
        {
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                SIX.transform.Find((i + 1) + "/StartButton/Text").GetComponent<Text>().text = "开始游戏";
            }
            else
            {
                SIX.transform.Find((i + 1) + "/StartButton/Text").GetComponent<Text>().text = "startgame";
            }
            // Entries with isLock true get sprite 0 and show their first level's Stage; the rest
            // get sprite 1 and keep Stage as it was.
            if (TipManager.GameManager.SYSTEM.sixInfo[i].isLock)
            {
                SIX.transform.Find((i + 1) + "/StartButton").GetComponent<Image>().sprite = TipManager.UIManager.LevelStartImage[0];
                SIX.transform.Find((i + 1) + "/Level1/Stage").gameObject.SetActive(true);
            }
            else
            {
                SIX.transform.Find((i + 1) + "/StartButton").GetComponent<Image>().sprite = TipManager.UIManager.LevelStartImage[1];
            }
        }
    }
    /// <summary>
    /// Writes six consecutive numbers on each panel and resets all three state objects; Init_SIX
    /// must run afterwards to show the reached levels again.
    /// </summary>
    public void SixInitLevelPanelLevelNum()
    {
        for (int i = 0; i < SIX.childCount; i++)
        {
            // Children past the eighteenth are skipped, which also keeps the sixInfo index at 17
            // or below.
            if (i <= 17)
            {
                // Level is stored as a string and parsed on each line; a value of "13" labels the
                // six buttons 13 to 18, and a non-numeric value throws.
                SIX.GetChild(i).transform.Find("Level1/Text").GetComponent<Text>().text = int.Parse(TipManager.GameManager.SYSTEM.sixInfo[i].Level).ToString();
                SIX.GetChild(i).transform.Find("Level2/Text").GetComponent<Text>().text = (int.Parse(TipManager.GameManager.SYSTEM.sixInfo[i].Level) + 1).ToString();
                SIX.GetChild(i).transform.Find("Level3/Text").GetComponent<Text>().text = (int.Parse(TipManager.GameManager.SYSTEM.sixInfo[i].Level) + 2).ToString();
                SIX.GetChild(i).transform.Find("Level4/Text").GetComponent<Text>().text = (int.Parse(TipManager.GameManager.SYSTEM.sixInfo[i].Level) + 3).ToString();
                SIX.GetChild(i).transform.Find("Level5/Text").GetComponent<Text>().text = (int.Parse(TipManager.GameManager.SYSTEM.sixInfo[i].Level) + 4).ToString();
                SIX.GetChild(i).transform.Find("Level6/Text").GetComponent<Text>().text = (int.Parse(TipManager.GameManager.SYSTEM.sixInfo[i].Level) + 5).ToString();

                // The default state shows BG and hides IsLock and Stage for every one of the six
                // levels.
                for (int x = 0; x < 6; x++)
                {
                    SIX.GetChild(i).transform.Find("Level" + (x + 1) + "/BG").gameObject.SetActive(true);
                    SIX.GetChild(i).transform.Find("Level" + (x + 1) + "/IsLock").gameObject.SetActive(false);
                    SIX.GetChild(i).transform.Find("Level" + (x + 1) + "/Stage").gameObject.SetActive(false);
                }
            }


        }
    }
}
