/*
 * Runs the in-game shop panel. Awake finds its labels and buttons under fixed child paths and
 * registers the panel with TipManager. The shop keeps the HP, bomb and relive-probability price
 * labels in step with the saved levels in TipManager.GameManager.LOAD. Those labels are the
 * working state: each Add*Price method writes a price, or "full", for the current level, and the
 * buy handlers and Update read the number back with int.Parse, so a price method must run before a
 * purchase. InitShop redraws highlights, sprites and masks from SHOP.goodList, OnPointerClick
 * changes which good of a type is selected, and SAVE_JSON persists purchases and selections.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ShopManager : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// Sprites indexed by each good's textureID when InitShop draws the ball skins; an ID at or
    /// past the array length throws.
    /// </summary>
    public Sprite[] texs;
    private Text gold_count;
    private GameObject shop_ball;
    private GameObject ballSkinShop_Ball;
    private GameObject shop_Trail;
    private GameObject shop_BG;
    /// <summary>
    /// Last good matched by OnPointerClick, kept together with TargetTransfrom, the transform of
    /// the clicked shop entry.
    /// </summary>
    private Good DefaultGood;
    private Transform TargetTransfrom;
    private Button Exit;
    private Text coin;
    private Text Prop_Hp_Price;
    private Text Prop_Bomb_Price;
    private Text Prop_ReliveProbability_Price;
    /// <summary>
    /// Set once in Start from how many entries of LOAD.isSign are true; see the mapping there.
    /// </summary>
    public float SliderValue;
    private bool isBallSkin;
    private Text CurReliveProbabilityText;
    private Text CurHPText;
    private Text CurBombText;
    private Button ballSkinShopExitBtn;
    /// <summary>
    /// Numeric copies of the three price labels, refreshed every frame by Update while the label
    /// does not read "full".
    /// </summary>
    public int ShopHPPrice;
    public int ShopBombPrice;
    public int ShopReliveProbabilityPrice;
    private Text GuidePanelShopPropPriceText;

    /// <summary>
    /// Every Find path must exist in the hierarchy, or GetComponent on the null result throws and
    /// the rest of Awake is skipped, including the button listeners.
    /// </summary>
    private void Awake() {
        TipManager.SetShopManager(this);
        Exit = transform.Find("Shop/Exit").GetComponent<Button>();
        coin = transform.Find("Shop/Gold/Text").GetComponent<Text>();
        ballSkinShopExitBtn = transform.Find("BallSkinShop/Exit").GetComponent<Button>();
        // Both exit buttons share one handler, which reapplies the selected skin to the ball.
        Exit.onClick.AddListener(OnClikColseExitShopBtn);
        ballSkinShopExitBtn.onClick.AddListener(OnClikColseExitShopBtn);

        Prop_Hp_Price = transform.Find("Shop/Prop/BG_2/Skin/Hp/Price/Text").GetComponent<Text>();
        Prop_Bomb_Price = transform.Find("Shop/Prop/BG_2/Skin/Bomb/Price/Text").GetComponent<Text>();
        Prop_ReliveProbability_Price = transform.Find("Shop/Prop/BG_2/Skin/Rebirth/Price/Text").GetComponent<Text>();
        CurReliveProbabilityText = transform.Find("Shop/Prop/BG_2/Skin/Rebirth/Possess/Text").GetComponent<Text>();
        CurHPText = transform.Find("Shop/Prop/BG_2/Skin/Hp/Possess/Text").GetComponent<Text>();
        CurBombText = transform.Find("Shop/Prop/BG_2/Skin/Bomb/Possess/Text").GetComponent<Text>();
        GuidePanelShopPropPriceText = transform.Find("GuidePanel/Price/Text").GetComponent<Text>();
    }
    public void Init() {
        // Concatenating with string.Empty turns the coin count into its text form.
        coin.text = TipManager.GameManager.Coin + string.Empty;
    }
    private void Start()
    {
        // Counts the true entries of LOAD.isSign.
        var temp = 0;
        for (int i = 0; i < TipManager.GameManager.LOAD.isSign.Length; i++)
        {
            if (TipManager.GameManager.LOAD.isSign[i])
                temp++;
        }
        // Maps the count to a fraction in roughly sevenths: e.g. 3 gives 0.42 and 7 gives 1. A
        // count above 7 matches no case and leaves SliderValue as it was.
        switch (temp)
        {
            case 0:
                SliderValue = 0f;
                break;
            case 1:
                SliderValue = 0.14f;
                break;
            case 2:
                SliderValue = 0.28f;
                break;
            case 3:
                SliderValue = 0.42f;
                break;
            case 4:
                SliderValue = 0.57f;
                break;
            case 5:
                SliderValue = 0.71f;
                break;
            case 6:
                SliderValue = 0.85f;
                break;
            case 7:
                SliderValue = 1f;
                break;
        }
    }
    private void Update() {
        // A label showing "full" keeps its last price; the other two go on updating.
        // int.Parse throws on any label text that is neither "full" nor a plain integer.
        if (Prop_Hp_Price.text != "full")
            ShopHPPrice = int.Parse(Prop_Hp_Price.text + string.Empty);
        if (Prop_Bomb_Price.text != "full")
            ShopBombPrice = int.Parse(Prop_Bomb_Price.text + string.Empty);
        if (Prop_ReliveProbability_Price.text != "full")
            ShopReliveProbabilityPrice = int.Parse(Prop_ReliveProbability_Price.text);
    }
    /// <summary>
    /// Looked up on first use and cached. Each ball skin entry is expected to have a highlight at
    /// child 0, the sprite image at child 1 and a child named "mask", as InitShop uses them.
    /// </summary>
    public GameObject Shop_ball {
        get {
            if (shop_ball == null)
            {
                shop_ball = transform.Find("BallSkinShop/Skin/BG_1/Skin").gameObject;
            }
            return shop_ball;
        }
    }
    /// <summary>
    /// Cached like Shop_ball; the path is the same Prop/BG_2/Skin node that holds the HP, bomb and
    /// rebirth entries.
    /// </summary>
    public GameObject Shop_Trail {
        get {
            if (shop_Trail == null)
            {
                shop_Trail = transform.Find("Shop/Prop/BG_2/Skin").gameObject;
            }
            return shop_Trail;
        }
    }
    /// <summary>
    /// Cached like Shop_ball; each background entry has its highlight at child 0.
    /// </summary>
    public GameObject Shop_BG {
        get {
            if (shop_BG == null) {
                shop_BG = transform.Find("Shop/Theme/BG_3/Skin").gameObject;
            }
            return shop_BG;
        }
    }

    /// <summary>
    /// Picks the price of the next HP level from the current LOAD.InitHp: 5 gives 200, 10 gives
    /// 1500 and 19 gives 6000. Any other value, including 20 and anything below 5, writes "full".
    /// </summary>
    public void AddHpPrice() {
        switch (TipManager.GameManager.LOAD.InitHp) {
            case 5:
                Prop_Hp_Price.text = 200.ToString();
                break;
            case 6:
                Prop_Hp_Price.text = 300.ToString();
                break;
            case 7:
                Prop_Hp_Price.text = 600.ToString();
                break;
            case 8:
                Prop_Hp_Price.text = 800.ToString();
                break;
            case 9:
                Prop_Hp_Price.text = 1000.ToString();
                break;
            case 10:
                Prop_Hp_Price.text = 1500.ToString();
                break;
            case 11:
                Prop_Hp_Price.text = 2000.ToString();
                break;
            case 12:
                Prop_Hp_Price.text = 2500.ToString();
                break;
            case 13:
                Prop_Hp_Price.text = 3000.ToString();
                break;
            case 14:
                Prop_Hp_Price.text = 3500.ToString();
                break;
            case 15:
                Prop_Hp_Price.text = 4000.ToString();
                break;
            case 16:
                Prop_Hp_Price.text = 4500.ToString();
                break;
            case 17:
                Prop_Hp_Price.text = 5000.ToString();
                break;
            case 18:
                Prop_Hp_Price.text = 5500.ToString();
                break;
            case 19:
                Prop_Hp_Price.text = 6000.ToString();
                break;
            default:
                Prop_Hp_Price.text = "full";//满级 
                break;
        }
        // Shows the level against the cap of 20 that OnClikHpBuy enforces.
        CurHPText.text = TipManager.GameManager.LOAD.InitHp + "/20";
    }
    /// <summary>
    /// Prices by LOAD.bomb_count, from 0 (400) to 9 (4000); 10 or more, or a negative count, writes
    /// "full".
    /// </summary>
    public void AddBombPrice() {
        switch (TipManager.GameManager.LOAD.bomb_count) {
            case 0:
                Prop_Bomb_Price.text = 400.ToString();
                break;
            case 1:
                Prop_Bomb_Price.text = 600.ToString();
                break;
            case 2:
                Prop_Bomb_Price.text = 800.ToString();
                break;
            case 3:
                Prop_Bomb_Price.text = 1000.ToString();
                break;
            case 4:
                Prop_Bomb_Price.text = 1500.ToString();
                break;
            case 5:
                Prop_Bomb_Price.text = 2000.ToString();
                break;
            case 6:
                Prop_Bomb_Price.text = 2500.ToString();
                break;
            case 7:
                Prop_Bomb_Price.text = 3000.ToString();
                break;
            case 8:
                Prop_Bomb_Price.text = 3500.ToString();
                break;
            case 9:
                Prop_Bomb_Price.text = 4000.ToString();
                break;
            default:
                Prop_Bomb_Price.text = "full";
                break;
        }
        // The owned count shown here comes from GameManager.bomb_count, while the price above
        // comes from LOAD.bomb_count.
        CurBombText.text = TipManager.GameManager.bomb_count
            .ToString() + "/10";
    }
    /// <summary>
    /// Relive probability rises in steps of 2 from 50, and each step's price doubles: 50 gives 20,
    /// 52 gives 40, and so on up to 68, which gives 10240. Odd values and anything outside 50–68
    /// write "full".
    /// </summary>
    private void AddReliveProbability() {
        switch (TipManager.GameManager.LOAD.InitReliveProbability)
        {
            case 50:
                Prop_ReliveProbability_Price.text = 20.ToString();
                break;
            case 52:
                Prop_ReliveProbability_Price.text = 40.ToString();
                break;
            case 54:
                Prop_ReliveProbability_Price.text = 80.ToString();
                break;
            case 56:
                Prop_ReliveProbability_Price.text = 160.ToString();
                break;
            case 58:
                Prop_ReliveProbability_Price.text = 320.ToString();
                break;
            case 60:
                Prop_ReliveProbability_Price.text = 640.ToString();
                break;
            case 62:
                Prop_ReliveProbability_Price.text = 1280.ToString();
                break;
            case 64:
                Prop_ReliveProbability_Price.text = 2560.ToString();
                break;
            case 66:
                Prop_ReliveProbability_Price.text = 5120.ToString();
                break;
            case 68:
                Prop_ReliveProbability_Price.text = 10240.ToString();
                break;
            default:
                Prop_ReliveProbability_Price.text = "full";
                break;
        }
        // The percentage shown is GameManager.ReliveProbability, not the LOAD value that the price
        // is taken from.
        CurReliveProbabilityText.text = TipManager.GameManager.ReliveProbability.ToString() + "%";
    }
    //皮肤  界面初始化
    public void InitShop() {
        // Refreshes all three price labels first, so the guide panel copy below and any later
        // purchase read prices for the current levels.
        AddHpPrice();
        AddBombPrice();
        AddReliveProbability();
        // During the guide, the guide panel shows the HP price copied from its label.
        if (TipManager.UIManager.IsGuidePanelClick) {
            GuidePanelShopPropPriceText.text = Prop_Hp_Price.text;
        }
        // Clears the highlight (child 0) of every ball skin; the loop further down turns it back
        // on only for selected goods.
        for (int i = 0; i < Shop_ball.transform.childCount; i++) {
            Shop_ball.transform.GetChild(i).GetChild(0).transform.gameObject.SetActive(false);//把所有皮肤外面的蒙版关掉
        }
        // For backgrounds, each entry's highlight is turned off, then turned back on if a good
        // with the same name is selected. Entries with no matching good stay unhighlighted.
        for (int i = 0; i < Shop_BG.transform.childCount; i++) {
            Shop_BG.transform.GetChild(i).GetChild(0).transform.gameObject.SetActive(false);//把所有皮肤外面的蒙版关掉
            for (int j = 0; j < TipManager.GameManager.SHOP.goodList.Count; j++) {
                if (Shop_BG.transform.GetChild(i).name.Equals(TipManager.GameManager.SHOP.goodList[j].Name) && TipManager.GameManager.SHOP.goodList[j].isSelect)
                    Shop_BG.transform.GetChild(i).GetChild(0).gameObject.SetActive(true);
            }
        }
        // Ball skins are matched to goods by GameObject name; a skin entry with no matching good
        // keeps its sprite and mask as they were.
        for (int i = 0; i < Shop_ball.transform.childCount; i++) {
            for (int j = 0; j < TipManager.GameManager.SHOP.goodList.Count; j++) {
                //如果保存文件列表中的物品名称在界面上的存在
                
                if (shop_ball.transform.GetChild(i).name.Equals(TipManager.GameManager.SHOP.goodList[j].Name)) {
                    // The condition above reads the shop_ball field directly; it is already filled
                    // because the first loop of this method read Shop_ball.
                    var data = TipManager.GameManager.SHOP.goodList[j];
                    if (data == null) {
                        continue;
                    }
                    // The good's textureID chooses the sprite from texs.
                    Shop_ball.transform.GetChild(i).GetChild(1).GetComponent<Image>().sprite = texs[data.textureID];

                    if (data.isSelect)
                        Shop_ball.transform.GetChild(i).GetChild(0).gameObject.SetActive(true);
                    else
                        Shop_ball.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);


                    // In this code isLock true marks a usable item: its mask is hidden here, and
                    // OnPointerClick only lets such items be selected.
                    if (data.isLock)
                        Shop_ball.transform.GetChild(i).transform.Find("mask").gameObject.SetActive(false);
                    else
                        Shop_ball.transform.GetChild(i).transform.Find("mask").gameObject.SetActive(true);

                    //如果该物品解锁并且被选中并且类型为皮肤类型 
                    if (data.isLock && data.isSelect && data.Gtype == GoodType.Skin) {
                        // Applies a selected, usable skin to the ball right away.
                        ColorBallController.Instance.BallColor(data.Name);//进行角色皮肤的切换
                    }
                }
            }
        }
    }
    public void OnClikHpBuy() {

        // The sound plays on every click, before the cap and money checks; a successful purchase
        // plays it a second time below.
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("huode");
        }
        // HP has a cap of 20 levels; at the cap only the limit message shows.
        if (TipManager.GameManager.LOAD.InitHp < 20) {
            // The price is read from the label, so AddHpPrice must have run for the current level.
            // The affordability test passes when the coins exactly cover the price: Coin 300 and
            // price 300 leave 0, so the purchase goes through.
            int debtNum = int.Parse(Prop_Hp_Price.text);
            //判断金钱是否足够
            if ((TipManager.GameManager.Coin - debtNum) < 0)
            {
                // Chinese system languages get the Chinese message and all others get English,
                // here and in every message below.
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    TipManager.UIManager.ReminderActive("金币不足");
                }
                else
                {
                    TipManager.UIManager.ReminderActive("gold inadequate!");
                }
            }
            else
            {
                if (TipManager.GameManager.audioType == AudioType.Nomal)
                {
                    TipManager.SoundManager.PlayAudioByName("huode");
                }
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    TipManager.UIManager.ReminderActive("购买成功！");
                }
                else
                {
                    TipManager.UIManager.ReminderActive("purchase success!");
                }
                // Both the live coin count and the saved money drop by the price, and both HP
                // counters rise by one. The two PlayerPrefs keys mirror the new values outside the
                // JSON save.
                TipManager.GameManager.Coin -= debtNum;
                TipManager.GameManager.LOAD.money -= debtNum;
                TipManager.UIManager.UpdateUiInfo(UIState.Money, 0, "hp");
                TipManager.GameManager.LOAD.InitHp++;
                TipManager.GameManager.hp_count++;
                PlayerPrefs.SetInt("NowReallyInitHp", TipManager.GameManager.LOAD.InitHp);
                PlayerPrefs.SetInt("NowReallyInitHpContinue", TipManager.GameManager.hp_count);
                TipManager.UIManager.UpdateUiInfo(UIState.Hp, 0, string.Empty);
                coin.text = TipManager.GameManager.Coin + string.Empty;
                CurHPText.text = TipManager.GameManager.LOAD.InitHp + "/20";
            }
            // Saves whether or not the purchase went through, as long as the cap was not reached.
            TipManager.GameManager.SAVE_JSON();
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                TipManager.UIManager.ReminderActive("已达到最大购买上限!");
            }
            else
            {
                TipManager.UIManager.ReminderActive("maximum purchase limit has been reached!");
            }
        }
        // Rewrites the label for the new level: going from 5 to 6 moves the price from 200 to 300.
        AddHpPrice();
        Analytics.Instance.Send("Button_2:Shop_Life");
        // In the guide, marks the HP step as done and hands the next step's timing to UIManager.
        if (TipManager.UIManager.IsGuidePanelClick) {
            TipManager.UIManager.IsGuideClickHP = true;
            TipManager.UIManager.GuidePanelWaitForTime(7,0.5f);
        }
    }

    //新手引导中用于物品免费给予
    public void AddHp(){
        // Grants one HP level with no cost or cap check, and makes the same counter, PlayerPrefs,
        // label and save updates as a paid purchase.
        TipManager.GameManager.hp_count++;
        TipManager.GameManager.LOAD.InitHp++;
        PlayerPrefs.SetInt("NowReallyInitHp", TipManager.GameManager.LOAD.InitHp);
        PlayerPrefs.SetInt("NowReallyInitHpContinue", TipManager.GameManager.hp_count);
        TipManager.UIManager.UpdateUiInfo(UIState.Hp, 0, string.Empty);
        AddHpPrice();
        coin.text = TipManager.GameManager.Coin + string.Empty;
        CurHPText.text = TipManager.GameManager.LOAD.InitHp + "/20";
        TipManager.GameManager.SAVE_JSON();
    }

    public void OnClikBombBuy() {
        //新手引导过程中禁止购买炸弹
        if (TipManager.UIManager.IsGuidePanelClick) {
            return;
        }
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("huode");
        }
        // The bomb cap is 10, matching the "/10" display and the price table's last entry at 9.
        if (TipManager.GameManager.LOAD.bomb_count < 10) {
            // Same label read and affordability test as the HP purchase.
            int debtNum = int.Parse(Prop_Bomb_Price.text);
            if ((TipManager.GameManager.Coin - debtNum) < 0)
            {
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    TipManager.UIManager.ReminderActive("金币不足");
                }
                else
                {
                    TipManager.UIManager.ReminderActive("gold inadequate!");
                }
            }
            else
            {
                if (TipManager.GameManager.audioType == AudioType.Nomal)
                {
                    TipManager.SoundManager.PlayAudioByName("huode");
                }
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    TipManager.UIManager.ReminderActive("购买成功！");
                }
                else
                {
                    TipManager.UIManager.ReminderActive("purchase success!");
                }
                // Both the live and saved bomb counts rise, so the display and the price table
                // move together.
                TipManager.GameManager.Coin -= debtNum;
                TipManager.GameManager.LOAD.money -= debtNum;
                TipManager.UIManager.UpdateUiInfo(UIState.Money, 0, "bomb");
                TipManager.GameManager.bomb_count++;
                TipManager.GameManager.LOAD.bomb_count++;
                TipManager.UIManager.UpdateUiInfo(UIState.Bomb, 0, string.Empty);
                coin.text = TipManager.GameManager.Coin + string.Empty;
                CurBombText.text = TipManager.GameManager.LOAD.bomb_count
                    .ToString() + "/10";
            }
            TipManager.GameManager.SAVE_JSON();
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                TipManager.UIManager.ReminderActive("已达到最大购买上限!");
            }
            else
            {
                TipManager.UIManager.ReminderActive("maximum purchase limit has been reached!");
            }
        }
        // Analytics and the price refresh run on every click that gets past the guide check,
        // including refused purchases.
        Analytics.Instance.Send("Button_2:Shop_Bomb");
        AddBombPrice();
    }
    public void OnClickUpReliveProbability()
    {
        //新手引导过程中禁止增加存活几率
        if (TipManager.UIManager.IsGuidePanelClick)
        {
            return;
        }
        if (TipManager.GameManager.audioType == AudioType.Nomal)
        {
            TipManager.SoundManager.PlayAudioByName("huode");
        }
        // The cap is 70: at 68 one more purchase is allowed and reaches 70, where the price label
        // reads "full".
        if (TipManager.GameManager.LOAD.InitReliveProbability < 70)
        {
            int debtNum = int.Parse(Prop_ReliveProbability_Price.text);
            if ((TipManager.GameManager.Coin - debtNum) < 0)
            {
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    TipManager.UIManager.ReminderActive("金币不足");
                }
                else
                {
                    TipManager.UIManager.ReminderActive("gold inadequate!");
                }
            }
            else
            {
                if (TipManager.GameManager.audioType == AudioType.Nomal)
                {
                    TipManager.SoundManager.PlayAudioByName("huode");
                }
                if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                {
                    TipManager.UIManager.ReminderActive("购买成功！");
                }
                else
                {
                    TipManager.UIManager.ReminderActive("purchase success!");
                }
                TipManager.GameManager.Coin -= debtNum;
                TipManager.GameManager.LOAD.money -= debtNum;
                TipManager.UIManager.UpdateUiInfo(UIState.Money, 0, "bomb");
                // Each purchase adds 2 to both the live and saved values: going from 50 to 52
                // moves the next price from 20 to 40.
                TipManager.GameManager.ReliveProbability += 2;
                TipManager.GameManager.LOAD.InitReliveProbability += 2;
                coin.text = TipManager.GameManager.Coin + string.Empty;
                CurReliveProbabilityText.text = TipManager.GameManager.LOAD.InitReliveProbability
                    .ToString() + "%";
            }
            TipManager.GameManager.SAVE_JSON();
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                TipManager.UIManager.ReminderActive("已达到最大购买上限!");
            }
            else
            {
                TipManager.UIManager.ReminderActive("maximum purchase limit has been reached!");
            }
        }
        Analytics.Instance.Send("Button_2:Shop_Reborn");
        AddReliveProbability();
    }
    public void OnPointerClick(PointerEventData eventData) {
        // The clicked item is identified by the name of the raycast hit's parent, so the hit must
        // land on a direct child of a shop entry.
        TipManager.UIManager.isClickOther = true;
        var name = eventData.pointerCurrentRaycast.gameObject.transform.parent.name;
        // Every good with a matching name is handled; the loop does not stop at the first match.
        for (int i = 0; i < TipManager.GameManager.SHOP.goodList.Count; i++)
        {
            //如果保存文件列表中的物品名称在界面上的存在
            if (name.Equals(TipManager.GameManager.SHOP.goodList[i].Name))
            {
                var goodData = TipManager.GameManager.SHOP.goodList[i];
                DefaultGood = goodData;
                TargetTransfrom = eventData.pointerCurrentRaycast.gameObject.transform.parent;

                if (goodData == null) {
                    return;
                }
                // Only usable goods can be selected; any other good shows a not-obtained message
                // instead.
                if (goodData.isLock) {
                    TipManager.UIManager.OnClikSounds();
                    // Selection is exclusive within a type: every good of the clicked type is
                    // deselected and its highlights are cleared before the clicked one is set.
                    switch (goodData.Gtype) {

                        //如果点中的能购买的东西是皮肤
                        case GoodType.Skin:

                            //遍历物品列表，吧已选中的皮肤改为未选中
                            for (int j = 0; j < TipManager.GameManager.SHOP.goodList.Count; j++) {
                                if (TipManager.GameManager.SHOP.goodList[j].Gtype == GoodType.Skin) {
                                    TipManager.GameManager.SHOP.goodList[j].isSelect = false;
                                }
                            }
                            //把点中的皮肤外的蒙版关掉
                            for (int j = 0; j < Shop_ball.transform.childCount; j++) {
                                Shop_ball.transform.GetChild(j).GetChild(0).transform.gameObject.SetActive(false);
                            }

                            break;

                        //如果点中的能购买的东西是拖尾
                        case GoodType.Other:
                            for (int j = 0; j < TipManager.GameManager.SHOP.goodList.Count; j++) {
                                if (TipManager.GameManager.SHOP.goodList[j].Gtype == GoodType.Other) {
                                    TipManager.GameManager.SHOP.goodList[j].isSelect = false;
                                }
                            }
                            // For trail entries, the highlight cleared here is child 1.
                            for (int j = 0; j < Shop_Trail.transform.childCount; j++) {
                                Shop_Trail.transform.GetChild(j).GetChild(1).transform.gameObject.SetActive(false);
                            }
                            break;

                        //如果点中的能购买的东西是背景
                        case GoodType.BackGround:
                            for (int j = 0; j < TipManager.GameManager.SHOP.goodList.Count; j++) {
                                if (TipManager.GameManager.SHOP.goodList[j].Gtype == GoodType.BackGround) {
                                    TipManager.GameManager.SHOP.goodList[j].isSelect = false;
                                }
                            }
                            for (int j = 0; j < Shop_BG.transform.childCount; j++) {
                                Shop_BG.transform.GetChild(j).GetChild(0).transform.gameObject.SetActive(false);
                            }
                            break;
                    }
                    // Turns on the clicked entry's highlight, marks the good selected, then saves.
                    // A newly selected skin is applied to the ball only when the shop is closed or
                    // InitShop runs.
                    TargetTransfrom.GetChild(0).gameObject.SetActive(true);//开启选中框
                    TipManager.GameManager.SHOP.goodList[i].isSelect = true;
                    TipManager.GameManager.SAVE_JSON();
                }
                else
                {
                    if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        TipManager.UIManager.ReminderActive("暂未获得该皮肤！");
                    }
                    else
                    {
                        TipManager.UIManager.ReminderActive("not getting the skin yet！");
                    }
                }
            }
        }
    }

    void OnClikColseExitShopBtn() {
        // Exit handler: applies the color of each selected, usable skin. Other and BackGround
        // goods need nothing here, and any other GoodType value throws.
        for (int i = 0; i < TipManager.GameManager.SHOP.goodList.Count; i++) {
            switch (TipManager.GameManager.SHOP.goodList[i].Gtype) {
                case GoodType.Skin:
                    if (TipManager.GameManager.SHOP.goodList[i].isLock
                        && TipManager.GameManager.SHOP.goodList[i].isSelect) {
                        ColorBallController.Instance.BallColor(TipManager.GameManager.SHOP.goodList[i].Name);
                    }
                    break;
                case GoodType.Other:
                    break;
                case GoodType.BackGround:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
