/*
 * Drives UI panels against hand-built hierarchies: the challenge level grid, the shop's background
 * frames, the map page slider and the online gift. Each test creates only the named children the
 * managers look up and adds the managers after them. It then runs a frame or calls handlers
 * directly. The gift test starts the game twice with only Player.Reset in between, so PlayerPrefs
 * carry the claim from the first launch to the second.
 */
using System.Globalization;
using com.ixlator.adplugin;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void ChallengePanelMarksTheCurrentLevelWhileABatLevelIsClosed()
    {
        Launch.Fresh();
        GameManager game = Launch.GameManager();
        game.SYSTEM.batInfo.Add(new BatInfo { ID = 1 });
        GameObject canvas = new GameObject("Canvas");
        GameObject six = Launch.Child(canvas, "SixBtnPanel/MAP/BG_1/ViewPoint/SIX");
        // Builds 18 groups of six levels. Each group has a start button image and text, and every
        // level has a label plus BG, Stage and IsLock markers.
        for (int group = 1; group <= 18; group++)
        {
            Launch.Child(six, group + "/StartButton").AddComponent<Image>();
            Launch.Child(six, group + "/StartButton/Text").AddComponent<Text>();
            for (int level = 1; level <= 6; level++)
            {
                Launch.Child(six, group + "/Level" + level + "/Text").AddComponent<Text>();
                foreach (string part in new[] { "BG", "Stage", "IsLock" }) Launch.Child(six, group + "/Level" + level + "/" + part);
            }
        }
        UIManager ui = canvas.AddComponent<UIManager>();
        ui.LevelStartImage = new[] { new Sprite(), new Sprite() };
        canvas.AddComponent<ChallangeModeCon>();

        Player.Frame();

        // Group 2's first level reads 7, which matches six levels per group: (2 − 1) × 6 + 1.
        Assert.Equal("7", six.transform.Find("2/Level1/Text").GetComponent<Text>().text);
        // Group 1 gets the first start image and group 2 the second. With bat level 1 closed,
        // group 1's first level shows its lock and hides its BG.
        Assert.Same(ui.LevelStartImage[0], six.transform.Find("1/StartButton").GetComponent<Image>().sprite);
        Assert.Same(ui.LevelStartImage[1], six.transform.Find("2/StartButton").GetComponent<Image>().sprite);
        Assert.True(six.transform.Find("1/Level1/IsLock").gameObject.activeSelf);
        Assert.False(six.transform.Find("1/Level1/BG").gameObject.activeSelf);
    }

    [Fact]
    public void ShopFramesTheSelectedBackgroundAndMovesTheFrameToTheOneChosen()
    {
        Launch.Fresh();
        GameManager game = Launch.GameManager();
        game.audioType = AudioType.Mute;
        // Two owned backgrounds, with BG_01 selected. Their names match the Skin children built
        // below, each of which holds a Frame and a Picture.
        game.SHOP.goodList.Add(new Good { Gtype = GoodType.BackGround, Name = "BG_01", isLock = true, isSelect = true });
        game.SHOP.goodList.Add(new Good { Gtype = GoodType.BackGround, Name = "BG_02", isLock = true });
        GameObject canvas = new GameObject("Canvas");
        Launch.Child(canvas, "Shop/Exit").AddComponent<Button>();
        Launch.Child(canvas, "BallSkinShop/Exit").AddComponent<Button>();
        Launch.Child(canvas, "BallSkinShop/Skin/BG_1/Skin");
        Launch.Child(canvas, "Shop/Gold/Text").AddComponent<Text>();
        Launch.Child(canvas, "GuidePanel/Price/Text").AddComponent<Text>();
        foreach (string prop in new[] { "Hp", "Bomb", "Rebirth" })
        {
            Launch.Child(canvas, "Shop/Prop/BG_2/Skin/" + prop + "/Price/Text").AddComponent<Text>();
            Launch.Child(canvas, "Shop/Prop/BG_2/Skin/" + prop + "/Possess/Text").AddComponent<Text>();
        }
        GameObject frame1 = Launch.Child(canvas, "Shop/Theme/BG_3/Skin/BG_01/Frame");
        GameObject picture1 = Launch.Child(canvas, "Shop/Theme/BG_3/Skin/BG_01/Picture");
        GameObject frame2 = Launch.Child(canvas, "Shop/Theme/BG_3/Skin/BG_02/Frame");
        GameObject picture2 = Launch.Child(canvas, "Shop/Theme/BG_3/Skin/BG_02/Picture");
        canvas.AddComponent<UIManager>();
        ShopManager shop = canvas.AddComponent<ShopManager>();

        // InitShop frames only the selected background.
        shop.InitShop();
        Assert.True(frame1.activeSelf);
        Assert.False(frame2.activeSelf);

        // A click whose raycast hits BG_02's Picture moves the frame to BG_02, leaves both
        // pictures visible and marks that good as selected in the save data.
        shop.OnPointerClick(new PointerEventData { pointerCurrentRaycast = new RaycastResult { gameObject = picture2 } });
        Assert.False(frame1.activeSelf);
        Assert.True(frame2.activeSelf);
        Assert.True(picture1.activeSelf && picture2.activeSelf);
        Assert.True(game.SHOP.goodList.Find(good => good.Name == "BG_02").isSelect);
    }

    [Fact]
    public void ASliderOfOnePageRestsOnIt()
    {
        Launch.Fresh();
        GameObject view = new GameObject("MapView");
        view.AddComponent<RectTransform>().sizeDelta = new Vector2(100, 50);
        ScrollRect scroll = view.AddComponent<ScrollRect>();
        GameObject content = new GameObject("Content");
        scroll.content = content.AddComponent<RectTransform>();
        new GameObject("Page").transform.SetParent(content.transform);
        SliderManager slider = view.AddComponent<SliderManager>();
        slider.content = scroll.content;
        slider.LastButton = new GameObject("Last");
        slider.NextButton = new GameObject("Next");

        // With a single child page there is nowhere to scroll. After the drag ends and ten frames
        // pass, the content rests at position 0 and the Last button is hidden.
        Player.Frame();
        slider.OnEndDrag(new PointerEventData());
        Player.Run(10);

        Assert.Equal(0f, scroll.horizontalNormalizedPosition);
        Assert.False(slider.LastButton.activeSelf);
    }

    /// <summary>The gift buttons of the main, end and guide panels on a canvas with the coin fly, as a launch of the game starts them.</summary>
    private static Button StartGiftOnline()
    {
        Launch.GameManager().LOAD.audio = AudioType.Mute;
        new GameObject("Analytics").AddComponent<Analytics>();
        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<UIManager>();
        Launch.Child(canvas, "Tweenr/CoinFly");
        Launch.Child(canvas, "Tweenr/Pos");
        Launch.Child(canvas, "GText").AddComponent<Text>();
        Launch.Child(canvas, "EndPanel/txt_coinCount").AddComponent<Text>();
        canvas.AddComponent<CoinFlyTweer>();
        Launch.Child(canvas, "Gold");
        // Each panel's gift gets Lock, Text, CoinFly and an effect child. The end panel's effect
        // is named "eff (2)" while the other two use "eff".
        foreach (string panel in new[] { "MainPanel/Gift", "EndPanel/Gift", "GuidePanel/gift_root/Gift" })
        {
            GameObject gift = Launch.Child(canvas, panel);
            Launch.Child(gift, "Lock");
            Launch.Child(gift, "Text").AddComponent<Text>();
            Launch.Child(gift, "CoinFly");
            Launch.Child(gift, panel == "EndPanel/Gift" ? "eff (2)" : "eff");
            gift.AddComponent<Button>();
            gift.AddComponent<DOTweenAnimation>();
        }
        canvas.AddComponent<GiftOnline>();
        return canvas.transform.Find("MainPanel/Gift").GetComponent<Button>();
    }

    [Fact]
    public void AClaimedOnlineGiftCountsDownOnTheNextLaunchInAnotherLanguage()
    {
        // The test sets the current culture to de-DE and then en-US, so the original culture is
        // saved here and restored in finally. Otherwise it would carry over to later tests on the
        // same thread.
        CultureInfo culture = CultureInfo.CurrentCulture;
        try
        {
            Launch.Fresh();
            AdPlugInTest.Reset();
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Button gift = StartGiftOnline();
            Player.Frame();
            Assert.True(gift.interactable);
            gift.onClick.Invoke();
            Assert.False(gift.interactable);
            Assert.Contains("Button_2:Time_Gift", AdPlugInTest.GameAnalyticsEvents);

            // Player.Reset alone, unlike Launch.Fresh, leaves PlayerPrefs intact, so the second
            // launch sees the claim made under de-DE. Reading it under en-US must still keep the
            // button locked with its Lock shown.
            Player.Reset();
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            gift = StartGiftOnline();
            Player.Frame();

            Assert.False(gift.interactable);
            Assert.True(gift.transform.Find("Lock").gameObject.activeSelf);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }
}
