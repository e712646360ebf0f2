/*
 * Holds references to the UI under this object, plus state flags, for the main, game, end, shop,
 * ball-skin, VIP, terms and guide panels. Awake resolves them once by child paths under this
 * transform. Awake first hands this instance to TipManager, then finds the top-level panels and
 * reaches their children through those GameObject fields, so each panel lookup has to stay above
 * the child lookups that use it. It also snapshots a few positions and wires button clicks to the
 * class's handler methods. If a child is renamed or moved, its Find returns null and the chained
 * GetComponent or .gameObject throws, which ends Awake early.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using DG;

public partial class UIManager : MonoBehaviour {

    /// <summary>
    /// Public fields are serialized by Unity and can be set in the Inspector; Awake does not assign
    /// these three ball-skin arrays, so their contents come from outside this method.
    /// </summary>
    public GameObject[] BallSkin1000Array;
    public GameObject[] BallSkin600Array;
    public GameObject[] BallSkin800Array;
    public DOTweenAnimation BG_Sprite;
    /// <summary>
    /// Static, so one value is shared by every UIManager and can be read without an instance. Awake
    /// sets it to the world position of GamePanel/Bomb, so if two UIManagers run Awake, the later
    /// one's value stays.
    /// </summary>
    public static Vector3 bombPos;
    public int CombAddMoneyCount;
    /// <summary>
    /// Public, but Awake overwrites it with GamePanel/Continue, so any Inspector value is replaced
    /// at startup.
    /// </summary>
    public GameObject ContineGamePanel;
    public GameObject ContinueBack;
    public Sprite[] icon;
    public bool isCanClickPauseButton;
    public bool isClickOther;
    public bool IsClickRestartControllerHP;
    public bool isDefaultOrVectory;
    public bool isEnterGamePanel;
    public bool isGetThreeCoin;
    public bool IsGuideClickHP;
    public bool IsGuidePanelClick;
    public bool IsHaveLookVedioRelive;
    public bool IsNeedSet;
    public bool IsNeedUpdateLevelSlider;
    public bool isOnClik;
    public bool IsProbabilityOrVedioRelive;
    public bool isRelive;
    public bool isSendAnalytics_Resume;
    public bool IsStartDeadImage;
    public bool IsThroughLevel;
    public bool isTop;
    public bool isUseBomb;
    public bool isUseBombController;
    public bool IsVIPPlayer;
    public bool isZero;
    public int keyValue;
    public Sprite[] LevelStartImage;
    public Sprite[] LotterySpriteArray;
    /// <summary>
    /// Public, but Awake overwrites it with the MainPanel child, so an Inspector assignment does
    /// not survive Awake.
    /// </summary>
    public GameObject MainPanel;
    public int Num;
    /// <summary>
    /// Public, but Awake overwrites it with the Button on GamePanel/Pause and adds
    /// OnClikGamePanlePauseBtn to its clicks.
    /// </summary>
    public Button PauseBtn;
    public RewardType pe;
    public int PlayerPlayGameCount;
    public float ReliveProbabilityRotateMaxSpeed;
    public float ReliveProbabilityRotateMinSpeed;
    /// <summary>
    /// Public, but Awake overwrites it with GamePanel/RewardUI/Image.
    /// </summary>
    public GameObject RewardModelHint;
    public float ScreenHeight_Half;
    /// <summary>
    /// Image on the child named "Aphla" directly under this object.
    /// </summary>
    private Image alphaAnim;
    private Animator animator;
    private AudioType audioTypeBeforeInterADS;
    private GameObject BackMusic;
    /// <summary>
    /// BallSkinExitButton and BallSkinPanelExitBtn both resolve BallSkinShop/Exit, the same Button;
    /// Awake adds a listener (OnClickExitBallSkinPanel) only through BallSkinExitButton.
    /// </summary>
    private Button BallSkinBtn;
    private Button BallSkinExitButton;
    private Button BallSkinPanelExitBtn;
    private GameObject BallSkinShop;
    private GameObject BallSkinShopBG;
    /// <summary>
    /// BallSkinShop/Lottery; LotteryObj and the object holding the animator field are the same
    /// child.
    /// </summary>
    private GameObject BallSkinShopLottery;
    private Button BallSkinShopPanelLotteryButton;
    /// <summary>
    /// The deeper BallSkinShop/Skin/BG_1/Skin, while BallSkinShopSkinList is BallSkinShop/Skin
    /// itself.
    /// </summary>
    private GameObject BallSkinShopPanelSkinList;
    private GameObject BallSkinShopSkinList;
    private DOTweenAnimation Best_Start_Anim;
    private Image Bg_01;
    /// <summary>
    /// GamePanel/Bomb; its Button is BombBtn, its Text child is Bomb_Txt and its bomblogo child is
    /// bombtransfrom.
    /// </summary>
    private GameObject Bomb;
    /// <summary>
    /// GamePanel/RewardUI/HP/bomb, a different object from Bomb and from RewardBomb
    /// (RewardUI/HPBG/bomb).
    /// </summary>
    private Transform bomb;
    private Text Bomb_Txt;
    private Vector3 BombBoomPosition;
    private Button BombBtn;
    private Transform bombtransfrom;
    private GameObject bottle;
    /// <summary>
    /// Root-level Caution_1; caution_ExitBtn and caution_videoBtn are read from its BG child, and
    /// Awake adds no click listener to either.
    /// </summary>
    private Transform caution_1;
    private Button caution_ExitBtn;
    private Button caution_videoBtn;
    /// <summary>
    /// Stored as Transforms, not Buttons: MainPanel/Challange_style and MainPanel/Nomal_style.
    /// </summary>
    private Transform challangeBtn;
    private Transform challangePanel;
    /// <summary>
    /// coinAnimObj, coinAddCountObj and coinAddCountText all sit under GamePanel/LevelSlider; the
    /// text is the Text child of coinAnim.
    /// </summary>
    private Transform coinAddCountObj;
    private Text coinAddCountText;
    private Transform coinAnimObj;
    /// <summary>
    /// The three ControllerFontText fields are Text components under the VIP window's WeekButton;
    /// the second is WeekPrice.
    /// </summary>
    private Text ControllerFontTextOne;
    private Text ControllerFontTextThree;
    private Text ControllerFontTextTwo;
    private Transform coolTrans;
    private int count;
    private GameObject DeadHintImage;
    private GameObject DetailedChineseText;
    private GameObject DetailedEnglishText;
    private Button DetailedGoOnButton;
    private ScrollRect DetailedRect;
    private GameObject DetailedWindow;
    private GameObject DetailedWindowOcclusion;
    private Transform DotweenGameObj;
    private Button Double_Btn;
    private float downSpeed;
    private float drawTime;
    /// <summary>
    /// The EndPanel root; its children are reached through this field from the panel block of Awake
    /// onward.
    /// </summary>
    private GameObject EndPanel;
    private Transform EndPanel_Panel_750Panel;
    private Button endPanelBallSkinBtn;
    private DOTweenAnimation endPanelBallSkinBtnAnim;
    private GameObject EndPanelBallSkinHintImage;
    private GameObject EndPanelGift;
    private GameObject EndPanelGiftPos;
    private GameObject endPanelLevelLogo;
    private DOTweenAnimation endPanelLevelLogoAnim;
    private GameObject endPanelLevelSlider;
    private DOTweenAnimation endPanelLevelSliderAnim;
    private Image endPanelLevelSliderBG;
    private Image endPanelLevelSliderImage;
    private Button EndPanelLookVedioBtn;
    private DOTweenAnimation EndPanelLookVedioBtn_Anim;
    private Transform EndPanelOptions;
    private Transform EndPanelOptions1;
    private Button endPanelOptionsBtn;
    private DOTweenAnimation endPanelOptionsBtnAnim;
    private Button EndPanelRestartBtn;
    private DOTweenAnimation EndPanelRestartBtn_Anim;
    private Button endPanelSelectMapBtn;
    private DOTweenAnimation endPanelSelectMapBtnAnim;
    /// <summary>
    /// EndPanelShopBtn and endPanelShopBtn both resolve EndPanel/Shop, so that one Button receives
    /// two click listeners.
    /// </summary>
    private Button EndPanelShopBtn;
    private Button endPanelShopBtn;
    private DOTweenAnimation EndPanelShopBtn_Anim;
    private GameObject EndPanelShopHintImage;
    /// <summary>
    /// endPanelText1 through endPanelText6 are EndLevelSlider/Text through Text (5), the parents of
    /// enPanelCoin1 through enPanelCoin6.
    /// </summary>
    private Text endPanelText1;
    private Text endPanelText2;
    private Text endPanelText3;
    private Text endPanelText4;
    private Text endPanelText5;
    private Text endPanelText6;
    private float endPanelTimer;
    private Tweener endPanelTween;
    private Button EndPanelVIPGiftButton;
    private Transform endThreeRewardBtn;
    private Text endThreeRewardTxt;
    private Transform enPanelCoin1;
    private Transform enPanelCoin2;
    private Transform enPanelCoin3;
    private Transform enPanelCoin4;
    private Transform enPanelCoin5;
    private Transform enPanelCoin6;
    /// <summary>
    /// Copies of the six end-panel coin markers' world positions, taken once in Awake; moving the
    /// markers later does not update these values.
    /// </summary>
    private Vector3 enPanelCoinPos1;
    private Vector3 enPanelCoinPos2;
    private Vector3 enPanelCoinPos3;
    private Vector3 enPanelCoinPos4;
    private Vector3 enPanelCoinPos5;
    private Vector3 enPanelCoinPos6;
    private float eventTime;
    private Transform flyEndPos;
    private Text flyEndText;
    private GameObject GamePanel;
    private Text GamePanel_Coin_txt;
    /// <summary>
    /// Taken from score_txt, which is GamePanel/Victory/BG/Score, not the GamePanel/Score object
    /// that holds score_comb_txt.
    /// </summary>
    private DOTweenAnimation gamepanel_score_txt_anim;
    private GameObject GamePanelHPHint;
    private int GetBallSkinCount;
    private int GetPrice;
    private GameObject Gift;
    private GameObject GiftPos;
    /// <summary>
    /// Root-level Gold, the same object whose Button is GoldButton.
    /// </summary>
    private GameObject Gold;
    /// <summary>
    /// GamePanel/Gold, distinct from the root-level Gold object.
    /// </summary>
    private Transform Gold_GamePanel;
    private Text Gold_Txt;
    private Button GoldButton;
    private GameObject Grade;
    private Text Grade_Txt;
    private Transform greatTrans;
    /// <summary>
    /// Of the guide panel buttons, Awake adds listeners only to Restart, LookVedio, Shop and Exit;
    /// Gift, BallSkin and Price are found but not wired here.
    /// </summary>
    private GameObject GuidePanel;
    private Button GuidePanelBallSkinButton;
    private Transform GuidePanelBallSkinImg;
    private Button GuidePanelGiftButton;
    private Button GuidePanelLookVedioButton;
    private Button GuidePanelRestartButton;
    private Button GuidePanelShopButton;
    private Button GuidePanelShopExitButton;
    private Button GuidePanelShopPropButton;
    private Tweener guidePanelTween;
    private GameObject HintArrow;
    private Image HintArrowImage;
    private GameObject Hp;
    /// <summary>
    /// hp1 to hp4 are RewardUI/HP/hp1 to hp4, not the RewardUI/HPBG/hp1 to hp4 objects held by
    /// RewardHPOne to RewardHPFour.
    /// </summary>
    private Transform hp1;
    /// <summary>
    /// Local position of hp_left relative to 2hpRoot, copied in Awake; hp2Pos is the same for
    /// hp_right.
    /// </summary>
    private Vector3 hp1Pos;
    private Transform hp2;
    private Vector3 hp2Pos;
    private Transform hp2Root;
    private Transform hp3;
    private Transform hp4;
    private Transform hp_logo;
    private Text Hp_Txt;
    /// <summary>
    /// GamePanel/HP, the same object as Hp.
    /// </summary>
    private GameObject hpObj;
    private bool isClickHint;
    private bool IsClickLookTrippleCoinButton;
    private bool isDownProbability;
    private bool isEndPanelSliderNeedMoveBack;
    private bool IsEndRewardProbability;
    private bool isFastStartGameMode;
    private bool isFirstRelive;
    private bool isGlodClickShop;
    private bool IsHaveRelive;
    private bool isMainPanelActive;
    private bool isMainPanelClick;
    private bool isNeedBackMusic;
    private bool isNeedRandomLotteryTimer;
    private bool IsNeedRewardEffect;
    private bool isNeedStartLotteryAnimation;
    private bool isReliveProbability;
    private bool isSendAnalytics;
    private bool isSendAnalytics_C;
    private bool isSendAnalytics_R;
    private bool isShowClickSkip;
    private bool IsStartPauseImage;
    private bool IsStartRewardProbability;
    private bool isSucessEndPanel;
    private bool isSucessLookInterADS;
    private GameObject LastLevelHintWindow;
    private Button LastLevelHintWindowExitButton;
    private Transform leftHp;
    /// <summary>
    /// Created empty in Awake; nothing is added to it there.
    /// </summary>
    private List<Vector3> levelNumPos;
    private Image levelProcessBG;
    private Image levelProcessImage;
    private Button lockBtn;
    private GameObject LotteryObj;
    private float LotteryPlayAnimationTimer;
    private GameObject MainPanelBallSkinHintImage;
    /// <summary>
    /// MainPanelOptions and optionImg resolve the same MainPanel/Options transform; EndPanelOptions
    /// and optionImg1 both resolve EndPanel/Options.
    /// </summary>
    private Transform MainPanelOptions;
    private Transform MainPanelOptions1;
    private GameObject MainPanelShopHintImage;
    private Button MapSelectedExitButton;
    private Transform nomalBtn;
    private int startMuteOver;
    private Transform optionImg;
    private Transform optionImg1;
    /// <summary>
    /// GamePanel/Pause_1, the parent of the Continue, Restart and Return buttons and of their
    /// DOTweenAnimations.
    /// </summary>
    private GameObject Pause_1;
    private Button Pause_Continue_Btn;
    private DOTweenAnimation Pause_Continue_Btn_Anim;
    private Button Pause_Restart_Btn;
    private DOTweenAnimation Pause_Restart_Btn_Anim;
    private Button Pause_Return_Btn;
    private DOTweenAnimation Pause_Return_Btn_Anim;
    private Transform perfectTrans;
    private Button PlayBtn;
    private DOTweenAnimation PlayBtnAnim;
    private float randomLotteryTimer;
    /// <summary>
    /// The relive-probability Image, Text and Star references all come from
    /// GamePanel/ProbabilityRelivePanel.
    /// </summary>
    private Image ReliveProbabilityArrowDirectionImage;
    private Image ReliveProbabilityArrowImage;
    private Image ReliveProbabilityDirectionPosImage;
    private Image ReliveProbabilityImage;
    private GameObject ReliveProbabilityPanel;
    private float ReliveProbabilityRotateSpeed;
    private GameObject ReliveProbabilityStarImage;
    private Text ReliveProbabilityText;
    private float ReliveProbabilityTimer;
    private float ReliveProbabilityWaitTimer;
    /// <summary>
    /// Root-level Reminder; reminderPanel_Anim is read from it, so it must be assigned before that
    /// lookup.
    /// </summary>
    private Transform reminderPanel;
    private DOTweenAnimation reminderPanel_Anim;
    /// <summary>
    /// The Button on GamePanel/Continue itself, the parent of VedioBtn; Awake adds no listener to
    /// it.
    /// </summary>
    private Button ReturnEndPanelBtn;
    private GameObject RewardBomb;
    private GameObject RewardHPFour;
    private GameObject RewardHPOne;
    private GameObject RewardHPThree;
    private GameObject RewardHPTwo;
    private string RewardObjName;
    private GameObject RewardPanel;
    private Image RewardPanelBallSkinImage;
    private Button RewardPanelContinueBtn;
    private GameObject RewardPanelRewardEffect;
    private GameObject RewardUI;
    /// <summary>
    /// Both lists are created empty in Awake; their roots are MainPanel/ribbonRoot and
    /// EndPanel/ribbonRoot.
    /// </summary>
    private List<Transform> ribbonList1;
    private List<Transform> ribbonList2;
    private Transform ribbonListRoot1;
    private Transform ribbonListRoot2;
    private Transform rightHp;
    /// <summary>
    /// GamePanel/Victory/BG/Score, so score_txt and VictoryScore point to the same Text component.
    /// </summary>
    private Transform Score;
    private Text score_comb_txt;
    private Text score_txt;
    private Button SelectMapBtn;
    private DOTweenAnimation SelectMapBtn_Anim;
    private GameObject Shop;
    private GameObject ShopBGProp;
    private GameObject ShopBGTopUp;
    private Text ShopBombPrice;
    private Button ShopBtn;
    private DOTweenAnimation ShopBtnAnim;
    private GameObject ShopExitGuide;
    private Text ShopHPPrice;
    private GameObject ShopProp;
    private GameObject ShopPropGuide;
    private Text ShopReliveProbabilityPrice;
    private Text ShopReLiveProbabilityText;
    private Button ShopRestoreBuyButton;
    private GameObject ShopTopUp;
    private Button ShopVIPButton;
    /// <summary>
    /// Root-level SixBtnPanel; its Scrollbar, arrow hint and Exit button are found through this
    /// field.
    /// </summary>
    private GameObject SixLevelPanel;
    private GameObject SixLevelPanelScrollBar;
    private float sixPanelHintTimer;
    private Text StartPanel_Text;
    private GameObject tempRewardObj;
    private GameObject TermsChineseText;
    private GameObject TermsEnglishText;
    private Button TermsGoOnButton;
    private ScrollRect TermsRect;
    private GameObject TermsWindow;
    private GameObject TermsWindowOcclusion;
    private Text levelSliderText1;
    private Text levelSliderText2;
    private Text levelSliderText3;
    private Text levelSliderText4;
    private Text levelSliderText5;
    private Text levelSliderText6;
    private Button TopBtn;
    private DOTweenAnimation TopBtnAnim;
    private Button VedioBtn;
    private Transform victory;
    private Text VictoryCoinText;
    private Button victoryReturnBtn;
    private Text VictoryScore;
    private GameObject VIPChineseText;
    private GameObject VIPEnglishText;
    private Button VIPGiftButton;
    private ScrollRect VIPRect;
    private GameObject VIPWindow;
    private Button VIPWindowDetailedButton;
    private Button VIPWindowExitButton;
    private GameObject VIPWindowOcclusion;
    private Button VIPWindowTermsButton;
    private float waitToShow;


	#region 喜报数值
	/// <summary>
	/// Unity calls Awake once when this object loads, before any Start. It only looks objects up,
	/// copies positions and adds listeners; it shows and hides no panel. Each Find is relative to a
	/// transform, so paths must match the hierarchy exactly, including names such as "Text (1)".
	/// </summary>
	private void Awake(){
		// Runs before any lookup, so TipManager gets this instance even if a later Find fails and
		// Awake throws.
		TipManager.SetUIManager(this);
		levelNumPos = new List<Vector3>();
		coinAnimObj = transform.Find("GamePanel/LevelSlider/coinAnimObj");
		coinAddCountObj = transform.Find("GamePanel/LevelSlider/coinAnim");
		coinAddCountText = transform.Find("GamePanel/LevelSlider/coinAnim/Text").GetComponent<Text>();

		// Full paths from the root are used because the EndPanel field is not assigned until
		// further down.
		enPanelCoin1 = transform.Find("EndPanel/EndLevelSlider/Text/coin");
		enPanelCoin2 = transform.Find("EndPanel/EndLevelSlider/Text (1)/coin");
		enPanelCoin3 = transform.Find("EndPanel/EndLevelSlider/Text (2)/coin");
		enPanelCoin4 = transform.Find("EndPanel/EndLevelSlider/Text (3)/coin");
		enPanelCoin5 = transform.Find("EndPanel/EndLevelSlider/Text (4)/coin");
		enPanelCoin6 = transform.Find("EndPanel/EndLevelSlider/Text (5)/coin");

        // Finding GamePanel and then a relative path reaches the same child as one combined path;
        // the GamePanel field is still unset at this point.
        hp1 = transform.Find("GamePanel").transform.Find("RewardUI/HP/hp1");
        hp2 = transform.Find("GamePanel").transform.Find("RewardUI/HP/hp2");
        hp3 = transform.Find("GamePanel").transform.Find("RewardUI/HP/hp3");
        hp4 = transform.Find("GamePanel").transform.Find("RewardUI/HP/hp4");
        bomb = transform.Find("GamePanel").transform.Find("RewardUI/HP/bomb");
        endThreeRewardTxt = transform.Find("EndPanel/LookVedio/Text").GetComponent<Text>();
        endThreeRewardBtn = transform.Find("EndPanel/LookVedio");

        ribbonList1 = new List<Transform>();
        ribbonList2 = new List<Transform>();
        ribbonListRoot1 = transform.Find("MainPanel/ribbonRoot");
        ribbonListRoot2 = transform.Find("EndPanel/ribbonRoot");

        // World positions read at Awake time, e.g. each coin marker's position under
        // EndLevelSlider as laid out when the object loads.
        enPanelCoinPos1 = enPanelCoin1.position;
		enPanelCoinPos2 = enPanelCoin2.position;
		enPanelCoinPos3 = enPanelCoin3.position;
		enPanelCoinPos4 = enPanelCoin4.position;
		enPanelCoinPos5 = enPanelCoin5.position;
		enPanelCoinPos6 = enPanelCoin6.position;
		flyEndPos = transform.Find("EndPanel/flyEndPos");
		flyEndText = transform.Find("EndPanel/flyEndPos/Text").GetComponent<Text>();
		// Most later lookups go through these three fields, so this block must stay above them.
		MainPanel = transform.Find("MainPanel").gameObject;
		GamePanel = transform.Find("GamePanel").gameObject;
		EndPanel = transform.Find("EndPanel").gameObject;

		RewardPanel = transform.Find("RewardPanel").gameObject;
		Shop = transform.Find("Shop").gameObject;

        BallSkinShop = transform.Find("BallSkinShop").gameObject;

        VIPWindow = transform.Find("SubScriptionWindow").gameObject;
		TermsWindow = transform.Find("TermsWindow").gameObject;
		DetailedWindow = transform.Find("DetailedWindow").gameObject;
		// Lives under GamePanel, not at the root, so it depends on the GamePanel field set above.
		LastLevelHintWindow = GamePanel.transform.Find("LastLevelHintWindow").gameObject;
		LastLevelHintWindowExitButton = LastLevelHintWindow.transform.Find("Exit").GetComponent<Button>();
		VIPGiftButton = MainPanel.transform.Find("VIPGift").GetComponent<Button>();
		EndPanelVIPGiftButton = EndPanel.transform.Find("VIPGift").GetComponent<Button>();
		DeadHintImage = GamePanel.transform.Find("DeadHintImage").gameObject;

		GuidePanel = transform.Find("GuidePanel").gameObject;
		GuidePanelShopButton = GuidePanel.transform.Find("shop_root/Shop").GetComponent<Button>();
		GuidePanelGiftButton = GuidePanel.transform.Find("gift_root/Gift").GetComponent<Button>();
		GuidePanelLookVedioButton = GuidePanel.transform.Find("LookVedioRoot/LookVedio").GetComponent<Button>();
		GuidePanelRestartButton = GuidePanel.transform.Find("restart_root/Restart_1").GetComponent<Button>();
		GuidePanelBallSkinButton = GuidePanel.transform.Find ("BallSkinBtnRoot/BallSkinBtn").GetComponent<Button>();
		GuidePanelShopPropButton = GuidePanel.transform.Find("Price").GetComponent<Button>();
		GuidePanelShopExitButton = GuidePanel.transform.Find("Exit").GetComponent<Button>();
		GuidePanelBallSkinImg = GuidePanel.transform.Find ("BallSkinBtnRoot/Image");

		ShopPropGuide = GuidePanel.transform.Find ("Price/Guide").gameObject;
		ShopExitGuide = GuidePanel.transform.Find ("Exit/Image").gameObject;
	
		// Reaches the VIP entry by a deep path inside the Shop's TopUp page; its click opens the
		// VIP flow through ShopVIPButtonOnclick.
		ShopVIPButton = Shop.transform.Find("TopUp/BG_3/Skin/Prop_1/Image").GetComponent<Button>();
		VIPWindowExitButton = VIPWindow.transform.Find("ExitButton").GetComponent<Button>();
		VIPWindowTermsButton = VIPWindow.transform.Find("Text").GetComponent<Button>();
		VIPWindowDetailedButton = VIPWindow.transform.Find("Text (1)").GetComponent<Button>();
		TermsGoOnButton = TermsWindow.transform.Find("Button").GetComponent<Button>();
		DetailedGoOnButton = DetailedWindow.transform.Find("Button").GetComponent<Button>();
		// The three occlusion backgrounds are root-level siblings of their windows, not children,
		// so hiding a window does not hide its backdrop.
		VIPWindowOcclusion = transform.Find("OcclusionVIPWindowBG").gameObject;
		TermsWindowOcclusion = transform.Find("OcclusionTermsWindowBG").gameObject;
		DetailedWindowOcclusion = transform.Find("OcclusionDetailedWindowBG").gameObject;

		ControllerFontTextOne = VIPWindow.transform.Find("WeekButton/Text (1)").GetComponent<Text>();
		ControllerFontTextTwo = VIPWindow.transform.Find("WeekButton/WeekPrice").GetComponent<Text>();
		ControllerFontTextThree = VIPWindow.transform.Find("WeekButton/Text (3)").GetComponent<Text>();
		// Each of the VIP, terms and detailed windows holds separate English and Chinese text
		// objects under its scroll panel.
		VIPEnglishText = VIPWindow.transform.Find("Panel/EnglishText").gameObject;
		VIPChineseText = VIPWindow.transform.Find("Panel/ChineseText").gameObject;
		TermsEnglishText = TermsWindow.transform.Find("Panel (1)/EnglishText").gameObject;
		TermsChineseText = TermsWindow.transform.Find("Panel (1)/ChineseText").gameObject;
		DetailedEnglishText = DetailedWindow.transform.Find("Panel (1)/EnglishText").gameObject;
		DetailedChineseText = DetailedWindow.transform.Find("Panel (1)/ChineseText").gameObject;
		// The VIP ScrollRect is on "Panel", while the terms and detailed ones are on "Panel (1)",
		// matching the text paths above.
		VIPRect = VIPWindow.transform.Find("Panel").GetComponent<ScrollRect>();
		TermsRect = TermsWindow.transform.Find ("Panel (1)").GetComponent<ScrollRect> ();
		DetailedRect = DetailedWindow.transform.Find ("Panel (1)").GetComponent <ScrollRect> ();

		alphaAnim = transform.Find("Aphla").GetComponent<Image>();
		challangePanel = MainPanel.transform.Find("ChallangePanel");
		EndPanel_Panel_750Panel = EndPanel.transform.Find("Panel");
		Gold_GamePanel = GamePanel.transform.Find("Gold");

		GoldButton = transform.Find ("Gold").GetComponent<Button> ();

		// The Shop's Prop and TopUp pages and their backgrounds BG and BG_1 are kept as separate
		// objects.
		ShopProp = Shop.transform.Find("Prop").gameObject;
		ShopTopUp = Shop.transform.Find("TopUp").gameObject;
		ShopBGProp = Shop.transform.Find("BG").gameObject;
		ShopBGTopUp = Shop.transform.Find("BG_1").gameObject;
		ShopRestoreBuyButton = Shop.transform.Find("RestoreBuyButton").GetComponent<Button>();
		BallSkinShopBG = BallSkinShop.transform.Find("BG").gameObject;
		BallSkinShopSkinList = BallSkinShop.transform.Find("Skin").gameObject;
		BallSkinShopLottery = BallSkinShop.transform.Find("Lottery").gameObject;

		BackMusic = EndPanel.transform.Find("BackMusic").gameObject;

        // Text under the Rebirth prop's Possess child, next to the relive price read later as
        // ShopReliveProbabilityPrice.
        ShopReLiveProbabilityText = Shop.transform.Find("Prop/BG_2/Skin/Rebirth/Possess/Text").GetComponent<Text>();

        // Continue button, ball-skin Image and RewardEffect object of the reward panel; the
        // button's click runs RewardPanelContinueBtnOnClick.
        RewardPanelContinueBtn = RewardPanel.transform.Find("Button").GetComponent<Button>();
        RewardPanelBallSkinImage = RewardPanel.transform.Find("Image").GetComponent<Image>();
        RewardPanelRewardEffect = RewardPanel.transform.Find("RewardEffect").gameObject;
        // The arrow Image is ProbabilityRelivePanel/Arrow and the arrow-direction Image is its
        // Image child; DircetionPos sits under the panel's Image.
        ReliveProbabilityPanel = GamePanel.transform.Find("ProbabilityRelivePanel").gameObject;
        ReliveProbabilityImage = GamePanel.transform.Find("ProbabilityRelivePanel/Image").GetComponent<Image>();
        ReliveProbabilityDirectionPosImage = GamePanel.transform.Find("ProbabilityRelivePanel/Image/DircetionPos").GetComponent<Image>();
        ReliveProbabilityArrowDirectionImage = GamePanel.transform.Find("ProbabilityRelivePanel/Arrow/Image").GetComponent<Image>();
        ReliveProbabilityArrowImage = GamePanel.transform.Find("ProbabilityRelivePanel/Arrow").GetComponent<Image>();
        ReliveProbabilityText = GamePanel.transform.Find("ProbabilityRelivePanel/Text").GetComponent<Text>();
        ReliveProbabilityStarImage = GamePanel.transform.Find("ProbabilityRelivePanel/Star").gameObject;
        RewardModelHint = GamePanel.transform.Find("RewardUI/Image").gameObject;

        // Background and fill Images of the in-game level slider, plus its six Text labels Text
        // through Text (5).
        levelProcessBG = GamePanel.transform.Find("LevelSlider/LevelProcess").GetComponent<Image>();
        levelProcessImage = GamePanel.transform.Find("LevelSlider/LevelProcessSlider").GetComponent<Image>();
        levelSliderText1 = GamePanel.transform.Find("LevelSlider/Text").GetComponent<Text>();
        levelSliderText2 = GamePanel.transform.Find("LevelSlider/Text (1)").GetComponent<Text>();
        levelSliderText3 = GamePanel.transform.Find("LevelSlider/Text (2)").GetComponent<Text>();
        levelSliderText4 = GamePanel.transform.Find("LevelSlider/Text (3)").GetComponent<Text>();
        levelSliderText5 = GamePanel.transform.Find("LevelSlider/Text (4)").GetComponent<Text>();
        levelSliderText6 = GamePanel.transform.Find("LevelSlider/Text (5)").GetComponent<Text>();

        // The end panel has its own slider images and six labels, separate from the in-game ones.
        endPanelLevelSliderBG = EndPanel.transform.Find("EndLevelSlider/SliderBG").GetComponent<Image>();
        endPanelLevelSliderImage = EndPanel.transform.Find ("EndLevelSlider/SliderImage").GetComponent<Image>();
        endPanelText1 = EndPanel.transform.Find("EndLevelSlider/Text").GetComponent<Text>();
        endPanelText2 = EndPanel.transform.Find("EndLevelSlider/Text (1)").GetComponent<Text>();
        endPanelText3 = EndPanel.transform.Find("EndLevelSlider/Text (2)").GetComponent<Text>();
        endPanelText4 = EndPanel.transform.Find("EndLevelSlider/Text (3)").GetComponent<Text>();
        endPanelText5 = EndPanel.transform.Find("EndLevelSlider/Text (4)").GetComponent<Text>();
        endPanelText6 = EndPanel.transform.Find("EndLevelSlider/Text (5)").GetComponent<Text>();

        // Must come before reminderPanel_Anim is read from it further down.
        reminderPanel = transform.Find("Reminder");
		/********胜利界面Text组件*********/

		victory = GamePanel.transform.Find ("Victory");
		DotweenGameObj = victory.transform.Find ("BG/GameObject");
		VictoryCoinText = victory.transform.Find ("BG/Gold").GetComponent<Text> ();
		VictoryScore = victory.transform.Find ("BG/Score").GetComponent<Text> ();
		caution_1 = transform.Find ("Caution_1");

		/********MainPanel Text组件*********/
		StartPanel_Text = MainPanel.transform.Find ("Best/Best_1").GetComponent<Text> ();
        // Same root-level "Gold" path as GoldButton.
        this.Gold = transform.Find("Gold").gameObject;

        /********游戏Panel*********/
        this.Hp = GamePanel.transform.Find("HP").gameObject;
        this.Bomb = GamePanel.transform.Find("Bomb").gameObject;
        this.Grade = GamePanel.transform.Find("Grade").gameObject;
        this.ContineGamePanel = GamePanel.transform.Find("Continue").gameObject;
        this.Pause_1 = GamePanel.transform.Find("Pause_1").gameObject;
        // RewardUI must be set before RewardHPOne to RewardHPFour and RewardBomb are found under
        // its HPBG child.
        this.RewardUI = GamePanel.transform.Find("RewardUI").gameObject;

		/********选择关卡Anim *********/
		SixLevelPanel = transform.Find ("SixBtnPanel").gameObject;
        SixLevelPanelScrollBar = SixLevelPanel.transform.Find("Scrollbar").gameObject;
        // The hint arrow sits deep in the map's viewport; HintArrowImage is its Image child.
        HintArrow = SixLevelPanel.transform.Find ("MAP/BG_1/ViewPoint/Arrow").gameObject;
		HintArrowImage = HintArrow.transform.Find ("Image").GetComponent<Image> ();

		hp_logo = Hp.transform.Find ("hp_logo").transform;

		// Options and its Options_1 child are stored for both panels, and optionImg repeats the
		// Options lookups further down.
		MainPanelOptions = MainPanel.transform.Find ("Options").transform;
		MainPanelOptions1 = MainPanel.transform.Find ("Options/Options_1").transform;
		EndPanelOptions = EndPanel.transform.Find ("Options").transform;
		EndPanelOptions1 = EndPanel.transform.Find ("Options/Options_1").transform;

		Best_Start_Anim = MainPanel.transform.Find ("Best").GetComponent<DOTweenAnimation> ();

        // Uses full root paths instead of the BallSkinShop field; the result is the same objects.
        BallSkinShopPanelSkinList = transform.Find("BallSkinShop/Skin/BG_1/Skin").gameObject;
        BallSkinShopPanelLotteryButton = transform.Find("BallSkinShop/LotteryButton").GetComponent<Button>();
        LotteryObj = transform.Find("BallSkinShop/Lottery").gameObject;

		// The main and end panels each have a Gift object and a separate Gift_pos object.
		GiftPos = MainPanel.transform.Find ("Gift_pos").gameObject;
		Gift = MainPanel.transform.Find ("Gift").gameObject;

		EndPanelGift = EndPanel.transform.Find ("Gift").gameObject;
		EndPanelGiftPos = EndPanel.transform.Find ("Gift_pos").gameObject;

		// LifeAdd child of GamePanel/HP.
		GamePanelHPHint = GamePanel.transform.Find ("HP/LifeAdd").gameObject;

		RewardHPOne = RewardUI.transform.Find ("HPBG/hp1").gameObject;
		RewardHPTwo = RewardUI.transform.Find ("HPBG/hp2").gameObject;
		RewardHPThree = RewardUI.transform.Find ("HPBG/hp3").gameObject;
		RewardHPFour = RewardUI.transform.Find ("HPBG/hp4").gameObject;
		RewardBomb = RewardUI.transform.Find ("HPBG/bomb").gameObject;
        // These come after caution_1 is assigned; neither button gets a listener in Awake.
        caution_ExitBtn = caution_1.transform.Find ("BG/ExitBtn").GetComponent<Button> ();
		caution_videoBtn = caution_1.transform.Find ("BG/VideoBtn").GetComponent<Button> ();

        challangeBtn = MainPanel.transform.Find("Challange_style");
        nomalBtn = MainPanel.transform.Find("Nomal_style");
		/* 胜利界面双倍领取奖励 */
		Double_Btn = victory.transform.Find ("BG/Double").GetComponent<Button> ();

		PlayBtn = MainPanel.transform.Find ("PlayBtn").GetComponent<Button> ();
        BallSkinBtn = MainPanel.transform.Find("BallSkinBtn").GetComponent<Button>();
		PauseBtn = GamePanel.transform.Find ("Pause").GetComponent<Button> ();
		ShopBtn = MainPanel.transform.Find ("Shop").GetComponent<Button> ();
		TopBtn = MainPanel.transform.Find ("Top").GetComponent<Button> ();
		// The Vedio button inside GamePanel/Continue, whose parent carries ReturnEndPanelBtn;
		// Bg_01 is the Image on this same object.
		VedioBtn = GamePanel.transform.Find ("Continue/Vedio").GetComponent<Button> ();
		BombBtn = GamePanel.transform.Find ("Bomb").GetComponent<Button> ();
        EndPanelLookVedioBtn = EndPanel.transform.Find("LookVedio").GetComponent<Button>();
		EndPanelRestartBtn = EndPanel.transform.Find ("Restart_1").GetComponent <Button> ();
		EndPanelShopBtn = EndPanel.transform.Find ("Shop").GetComponent <Button> ();

		SelectMapBtn = MainPanel.transform.Find ("SelectMapBtn").GetComponent<Button> ();
		// The DOTweenAnimation on the select-map button itself.
		SelectMapBtn_Anim = SelectMapBtn.transform.GetComponent<DOTweenAnimation> ();

		Pause_Continue_Btn = Pause_1.transform.Find ("Continue").GetComponent<Button> ();
		Pause_Restart_Btn = Pause_1.transform.Find ("Restart").GetComponent<Button> ();
		Pause_Return_Btn = Pause_1.transform.Find ("Return").GetComponent<Button> ();
        // ContineGamePanel's own Button, found again by path.
        ReturnEndPanelBtn = GamePanel.transform.Find("Continue").GetComponent<Button> ();
		victoryReturnBtn = victory.transform.Find ("BG/ReturnBtn").GetComponent<Button> ();

		// The child name includes the leading "!"; its click runs Lock.
		lockBtn = MainPanel.transform.Find ("!Lock").GetComponent<Button> ();
		MapSelectedExitButton = SixLevelPanel.transform.Find ("Exit").GetComponent<Button> ();

		// Same Exit object later stored again as BallSkinPanelExitBtn.
		BallSkinExitButton = BallSkinShop.transform.Find("Exit").GetComponent<Button> ();

        endPanelOptionsBtn = EndPanel.transform.Find("Options").GetComponent<Button>();
        endPanelBallSkinBtn = EndPanel.transform.Find("BallSkinBtn").GetComponent<Button>();
        endPanelShopBtn = EndPanel.transform.Find("Shop").GetComponent<Button>();
        endPanelSelectMapBtn = EndPanel.transform.Find("SelectMapBtn").GetComponent<Button>();
        endPanelLevelSlider = EndPanel.transform.Find("EndLevelSlider").gameObject;
        // endPanelLevelLogo is EndPanel/Text, a different object from EndLevelSlider/Text.
        endPanelLevelLogo = EndPanel.transform.Find("Text").gameObject;

        // Reads children of BallSkinBtn, ShopBtn, endPanelBallSkinBtn and endPanelShopBtn, so
        // those four must be assigned first.
        MainPanelBallSkinHintImage = BallSkinBtn.transform.Find ("Image (1)").gameObject ;
        MainPanelShopHintImage = ShopBtn.transform.Find ("Image").gameObject  ;
        EndPanelBallSkinHintImage = endPanelBallSkinBtn.transform.Find ("Image (2)").gameObject ;
        EndPanelShopHintImage = endPanelShopBtn.transform.Find ("Image (1)").gameObject ;

        // Price labels of the Hp, Bomb and Rebirth props on the Shop's Prop page.
        ShopHPPrice = transform.Find("Shop/Prop/BG_2/Skin/Hp/Price/Text").GetComponent<Text>();
        ShopBombPrice = transform.Find("Shop/Prop/BG_2/Skin/Bomb/Price/Text").GetComponent<Text>();
        ShopReliveProbabilityPrice = transform.Find("Shop/Prop/BG_2/Skin/Rebirth/Price/Text").GetComponent<Text>();

        /* UI事件 */
        lockBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(Lock));
		// Shares its handler with Pause_Return_Btn, so leaving the victory screen and leaving from
		// pause run the same method.
		victoryReturnBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(OnClikPause_ReturnMainBtn));
        // This is the same Button that EndPanelShopBtn gets further down, so one click runs
        // endPanelOnClickShopBtn first, then OnClikEndPanelShopBtn.
        endPanelShopBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(endPanelOnClickShopBtn));
        endPanelSelectMapBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(endPanelOnClickMapSelectBtn));
        endPanelBallSkinBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(endPanelBallSkinShopClick));
        BallSkinShopPanelLotteryButton.onClick.AddListener(new UnityEngine.Events.UnityAction(BallSkinShopPanelLotteryFuc));
        RewardPanelContinueBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(RewardPanelContinueBtnOnClick));
        ShopBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(OnClikShopBtn));
		// Registered with no platform check in this method.
		ShopRestoreBuyButton.onClick.AddListener (new UnityEngine.Events.UnityAction (OnClickShopRestoreBuyButtonForIOS));
        BallSkinBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(ballSkinShopClick));
		PlayBtn.onClick.AddListener (new UnityEngine.Events.UnityAction (OnClikMainPanel_PlayBtn));
		VedioBtn.onClick.AddListener (new UnityEngine.Events.UnityAction (OnClikVedioBtn));
		BombBtn.onClick.AddListener (new UnityEngine.Events.UnityAction (OnClikBombBtn));

        // The pause-menu handlers are wired to GamePanel's Pause button and to the three buttons
        // under Pause_1.
        PauseBtn.onClick.AddListener (new UnityEngine.Events.UnityAction (OnClikGamePanlePauseBtn));
		Pause_Continue_Btn.onClick.AddListener (new UnityEngine.Events.UnityAction (OnClikPause_ContinueBtn));
		Pause_Restart_Btn.onClick.AddListener (new UnityEngine.Events.UnityAction (OnClikPause_RestartGameBtn));
		Pause_Return_Btn.onClick.AddListener (new UnityEngine.Events.UnityAction (OnClikPause_ReturnMainBtn));
        EndPanelRestartBtn.onClick.AddListener (new UnityEngine.Events.UnityAction (OnClikEndPanelRestartBtn));
		EndPanelShopBtn.onClick.AddListener (new UnityEngine.Events.UnityAction (OnClikEndPanelShopBtn));
        EndPanelLookVedioBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(OnClickEndPanelLookVedioButton));

        // The main panel's map button opens selection through OnClikMapSelectBtn, and the
        // SixBtnPanel Exit button closes it.
        SelectMapBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(OnClikMapSelectBtn));
		MapSelectedExitButton.onClick.AddListener (new UnityEngine.Events.UnityAction (OnClickExitLevelPanel));

		BallSkinExitButton.onClick.AddListener (new UnityEngine.Events.UnityAction (OnClickExitBallSkinPanel));

        // The VIP window's terms and detailed links open their windows, and each Go On button
        // closes its window through its own handler.
        ShopVIPButton.onClick.AddListener(new UnityEngine.Events.UnityAction(ShopVIPButtonOnclick));
		VIPWindowExitButton.onClick.AddListener (new UnityEngine.Events.UnityAction (OnclickVIPWindowExitButton));
		VIPWindowTermsButton.onClick.AddListener (new UnityEngine.Events.UnityAction (OnclickVIPWindowTermsButton));
		VIPWindowDetailedButton.onClick.AddListener (new UnityEngine.Events.UnityAction (OnclickVIPWindowDetailedButton));
		TermsGoOnButton.onClick.AddListener (new UnityEngine.Events.UnityAction (OnclickTermsWindowGoOnButton));
		DetailedGoOnButton.onClick.AddListener (new UnityEngine.Events.UnityAction (OnclickDetailedWindowGoOnButton));
		// The main panel and the end panel VIP gift buttons share one handler.
		VIPGiftButton.onClick.AddListener (new UnityEngine.Events.UnityAction (VIPGiftButoonOnclick));
		EndPanelVIPGiftButton.onClick.AddListener (new UnityEngine.Events.UnityAction (VIPGiftButoonOnclick));
        GuidePanelRestartButton.onClick.AddListener(new UnityEngine.Events.UnityAction(GuidePanelRestartButtonOnClick));
        GuidePanelLookVedioButton.onClick.AddListener(new UnityEngine.Events.UnityAction(GuidePanelLookVedioButtonOnClick));
        GuidePanelShopButton.onClick.AddListener(new UnityEngine.Events.UnityAction(GuidePanelClickShopBtn));
        // The guide panel's Exit button reuses the shop exit handler OnClikExit_Shop.
        GuidePanelShopExitButton.onClick.AddListener(new UnityEngine.Events.UnityAction(OnClikExit_Shop));
        LastLevelHintWindowExitButton.onClick.AddListener(new UnityEngine.Events.UnityAction(LastLevelHintWindowExitButtonOnclick));

        // Each GetComponent here returns null if the object has no DOTweenAnimation; that does not
        // throw until the field is used.
        reminderPanel_Anim = reminderPanel.GetComponent<DOTweenAnimation>();
		// Finds PlayBtn, Top and Shop again by path instead of reusing the Button fields; the
		// objects are the same.
		PlayBtnAnim = MainPanel.transform.Find ("PlayBtn").GetComponent<DOTweenAnimation> ();
		TopBtnAnim = MainPanel.transform.Find ("Top").GetComponent<DOTweenAnimation> ();
		ShopBtnAnim = MainPanel.transform.Find ("Shop").GetComponent<DOTweenAnimation> ();
		EndPanelRestartBtn_Anim = EndPanelRestartBtn.transform.GetComponent<DOTweenAnimation> ();
        EndPanelLookVedioBtn_Anim = EndPanelLookVedioBtn.transform.GetComponent<DOTweenAnimation>();
        EndPanelShopBtn_Anim = EndPanelShopBtn.transform.GetComponent<DOTweenAnimation> ();
        endPanelLevelSliderAnim = endPanelLevelSlider.GetComponent<DOTweenAnimation>();
        endPanelOptionsBtnAnim = endPanelOptionsBtn.GetComponent<DOTweenAnimation>();
        endPanelLevelLogoAnim = endPanelLevelLogo.GetComponent<DOTweenAnimation>();
        endPanelBallSkinBtnAnim = endPanelBallSkinBtn.GetComponent<DOTweenAnimation>();
        endPanelSelectMapBtnAnim = endPanelSelectMapBtn.GetComponent<DOTweenAnimation>();

        // Goes through GamePanel again instead of Pause_1; the same three buttons are reached.
        Pause_Restart_Btn_Anim = GamePanel.transform.Find ("Pause_1/Restart").GetComponent<DOTweenAnimation> ();
		Pause_Continue_Btn_Anim = GamePanel.transform.Find ("Pause_1/Continue").GetComponent<DOTweenAnimation> ();
		Pause_Return_Btn_Anim = GamePanel.transform.Find ("Pause_1/Return").GetComponent<DOTweenAnimation> ();

        /* 游戏界面里的等级,金币(优化金币替换) */
        Grade_Txt = GamePanel.transform.Find ("Grade").GetComponent<Text> ();
		Gold_Txt = transform.Find ("GText").GetComponent<Text> ();
		Bomb_Txt = Bomb.transform.Find ("Text").GetComponent<Text> ();
		Hp_Txt = Hp.transform.Find ("Text").GetComponent<Text> ();
		// The Victory score object; score_txt and the animation below are read from it, so it must
		// be found first.
		Score = GamePanel.transform.Find ("Victory/BG/Score");
		score_txt = Score.GetComponent<Text> ();
		score_comb_txt = GamePanel.transform.Find ("Score/Text_comb").GetComponent<Text> ();
        gamepanel_score_txt_anim = score_txt.transform.GetComponent<DOTweenAnimation> ();
        GamePanel_Coin_txt = GamePanel.transform.Find("Coin_Text").GetComponent<Text>();

        bombtransfrom = Bomb.transform.Find ("bomblogo").transform;
		// Bg_01 is the Image on Continue/Vedio, the same object as VedioBtn; ContinueBack is its
		// Back sibling.
		Bg_01 = ContineGamePanel.transform.Find ("Vedio").GetComponent<Image> ();
		ContinueBack = ContineGamePanel.transform.Find ("Back").gameObject;

		/* 初始化的UI位置 */
		bombPos = GamePanel.transform.Find ("Bomb").transform.position;

		/* 初始化的button组件 */
		animator = transform.Find("BallSkinShop/Lottery").GetComponent<Animator>();
		BallSkinPanelExitBtn = BallSkinShop.transform.Find("Exit").GetComponent<Button>();


        // The root-level Gold button opens the shop through GlodButtonClickShop.
        GoldButton.onClick.AddListener (new UnityEngine.Events.UnityAction (GlodButtonClickShop));
		/* 引导UI */
		optionImg = transform.Find("MainPanel/Options");
		optionImg1= transform.Find("EndPanel/Options");

        /* 生命 */
        hp2Root = transform.Find("GamePanel/HP/2hpRoot");
        leftHp = transform.Find("GamePanel/HP/2hpRoot/hp_left");
        rightHp = transform.Find("GamePanel/HP/2hpRoot/hp_right");
        hp1Pos = leftHp.localPosition;
        hp2Pos = rightHp.localPosition;
        hpObj = transform.Find("GamePanel/HP").gameObject;

        /* combo */
        perfectTrans = transform.Find("GamePanel/showLevel/perfect");
        greatTrans = transform.Find("GamePanel/showLevel/great");
        coolTrans = transform.Find("GamePanel/showLevel/cool");
	}
	#endregion
}
