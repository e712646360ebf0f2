/*
 * Runs the end-of-level and first-play tutorial UI: flying reward coins, the level-cleared panel,
 * a numbered sequence of guide steps, the challenge start button, a screenshot writer, a level
 * coin popup and random ribbon decorations. Guide steps are chosen by number in WaitForTime, which
 * callers reach through SixModeBlanceForGuide (step 2) or GuidePanelWaitForTime. Several steps and
 * animations continue through Invoke, which calls methods by their string name, so those methods
 * must keep their names. State is shared through fields of this partial class, such as keyValue,
 * the guide buttons and the ribbon lists, and through TipManager's managers and PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class UIManager : MonoBehaviour
{
    /// <summary>
    /// Launches the six end-panel coins 0.2 seconds apart, with flight times growing from 0.5 to
    /// 0.75 seconds. Only the sixth tween has a completion callback, so cleanup waits for the last
    /// coin. It starts at 1.0 s and ends at 1.75 s, after coin 5 has landed at 0.8 + 0.7 = 1.5 s.
    /// </summary>
    IEnumerator flyCoinEndPanel()
    {
        enPanelCoin1.gameObject.SetActive(true);
        enPanelCoin1.DOMove(flyEndPos.position, 0.5f).SetEase(Ease.OutBack);
        yield return new WaitForSeconds(0.2f);
        enPanelCoin2.gameObject.SetActive(true);
        enPanelCoin2.DOMove(flyEndPos.position, 0.55f).SetEase(Ease.OutBack);
        yield return new WaitForSeconds(0.2f);
        enPanelCoin3.gameObject.SetActive(true);
        enPanelCoin3.DOMove(flyEndPos.position, 0.6f).SetEase(Ease.OutBack);
        yield return new WaitForSeconds(0.2f);
        enPanelCoin4.gameObject.SetActive(true);
        enPanelCoin4.DOMove(flyEndPos.position, 0.65f).SetEase(Ease.OutBack);
        yield return new WaitForSeconds(0.2f);
        enPanelCoin5.gameObject.SetActive(true);
        enPanelCoin5.DOMove(flyEndPos.position, 0.7f).SetEase(Ease.OutBack);
        yield return new WaitForSeconds(0.2f);
        enPanelCoin6.gameObject.SetActive(true);
        // The callback hides every coin and snaps each back to localPosition zero, so the next run
        // starts from the same place. It then refreshes the money display with keyValue.
        enPanelCoin6.DOMove(flyEndPos.position, 0.75f).SetEase(Ease.OutBack).OnComplete(() =>
        {
            enPanelCoin1.gameObject.SetActive(false);
            enPanelCoin2.gameObject.SetActive(false);
            enPanelCoin3.gameObject.SetActive(false);
            enPanelCoin4.gameObject.SetActive(false);
            enPanelCoin5.gameObject.SetActive(false);
            enPanelCoin6.gameObject.SetActive(false);

            enPanelCoin1.localPosition = Vector3.zero;
            enPanelCoin2.localPosition = Vector3.zero;
            enPanelCoin3.localPosition = Vector3.zero;
            enPanelCoin4.localPosition = Vector3.zero;
            enPanelCoin5.localPosition = Vector3.zero;
            enPanelCoin6.localPosition = Vector3.zero;

            flyEndText.gameObject.SetActive(false);

            TipManager.UIManager.UpdateUiInfo(UIState.Money, keyValue, "endpanel");
        });
        yield return new WaitForSeconds(0.2f);

    }
	/// <summary>
	/// 当过关动画结束时执行
	/// </summary>
    public void SixModeBlanceForGuide()
    {
        // Handles a cleared level: it clears the saved resume flag and queues guide step 2 to run
        // half a second later. For SIX_LOCK mode it relabels the end panel and restart buttons,
        // then records the score and switches from the game panel to the end panel state.
        isSucessEndPanel = true;
		PlayerPrefs.SetInt("isNeedRemanberLevel", 0);
        AphlaChange();
        // Step 2 runs after the 0.5 s wait, so it opens GuidePanel and EndPanel after the label
        // and flag changes below have already been applied.
        StartCoroutine(WaitForTime(2, 0.5f));
        //中文
        if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
        {
            // Both language branches run the same steps and differ only in their text. In modes
            // other than SIX_LOCK the labels stay as they are.
            if (TipManager.GameManager.gMode == GameMode.SIX_LOCK)
            {
                EndPanel.transform.Find("Text").GetComponent<Text>().text = "挑战成功";
                EndPanel.transform.Find("Restart_1/Text").GetComponent<Text>().text = "下一关";
                GuidePanelRestartButton.transform.Find("Text").GetComponent<Text>().text = "下一关";
                // The "Panel" child is deactivated only when it is currently active in the
                // hierarchy.
                if (EndPanel.transform.Find("Panel").gameObject.activeInHierarchy)
                {
                    EndPanel.transform.Find("Panel").gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (TipManager.GameManager.gMode == GameMode.SIX_LOCK)
            {
                EndPanel.transform.Find("Text").GetComponent<Text>().text = "challenge completed";
                EndPanel.transform.Find("Restart_1/Text").GetComponent<Text>().text = "next";
                GuidePanelRestartButton.transform.Find("Text").GetComponent<Text>().text = "next";
                if (EndPanel.transform.Find("Panel").gameObject.activeInHierarchy)
                {
                    EndPanel.transform.Find("Panel").gameObject.SetActive(false);
                }
            }
        }
        // keyValue is shared with the coin-flight callback, which later shows the same amount
        // again under the "endpanel" tag.
        keyValue = TipManager.GameManager.score;
        TipManager.UIManager.UpdateUiInfo(UIState.Money, keyValue, "endpanel");
        GamePanel.SetActive(false);
        EndPanelLookVedioBtn_Anim.DOPlayBackwards();
        EndPanelLookVedioBtn.gameObject.SetActive(false);
        // These flags are read elsewhere in the class: the ball can be touched again, the level
        // counts as passed, and the restart-HP click state is cleared.
        TipManager.BallManager.isMayTouch = true;
        IsThroughLevel = true;
        IsClickRestartControllerHP = false;

        updateEndPanelSlider();
    }
	/// <summary>
	/// 指引倒计时时间
	/// </summary>
	/// <param name="num"></param>
	/// <param name="time"></param>
    public void GuidePanelWaitForTime(int num, float time)
    {
        // Starts the step on this MonoBehaviour. Unity stops the coroutine if this object is
        // deactivated before the delay runs out.
        StartCoroutine(WaitForTime(num, time));
    }
    /// <summary>
    /// 延时后切换到对应的指引步骤
    /// </summary>
    /// <param name="num"></param>
    /// <param name="time"></param>
    /// <returns></returns>
    public IEnumerator WaitForTime(int num, float time)
    {
        // The delay always comes before the step. A num with no matching case does nothing once
        // the wait ends, and step 9 does nothing as well.
        yield return new WaitForSeconds(time);
        switch (num)
        {
            // Step 1 makes the gift image fully opaque and highlights only the shop button. The
            // gift button's title shrinks to zero instead of being hidden at once.
            case 1:
                EndPanelGift.GetComponent<Image>().DOFade(1, 0.01f);
                GuidePanelShopButton.gameObject.SetActive(true);
                GuidePanelShopButton.transform.parent.Find("Image").gameObject.SetActive(true);
                Invoke("showShopTitle", 0.5f);
                GuidePanelGiftButton.gameObject.SetActive(false);
                GuidePanelGiftButton.transform.parent.Find("Image").DOScale(new Vector3(0, 0, 0), 0.5f);
                GuidePanelLookVedioButton.gameObject.SetActive(false);
                GuidePanelLookVedioButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelRestartButton.gameObject.SetActive(false);
                GuidePanelRestartButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelBallSkinButton.gameObject.SetActive(false);
                GuidePanelBallSkinButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelShopPropButton.gameObject.SetActive(false);
                GuidePanelShopExitButton.gameObject.SetActive(false);
                break;
            // Step 2 hides the gift image and leaves only the gift button active on the guide
            // panel. It also reopens the end panel and replays its entrance animations.
            case 2:
                EndPanelGift.GetComponent<Image>().DOFade(0, 0.01f);
                GuidePanel.SetActive(true);
                GuidePanelShopButton.gameObject.SetActive(false);
                GuidePanelShopButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelGiftButton.gameObject.SetActive(true);
                GuidePanelLookVedioButton.gameObject.SetActive(false);
                GuidePanelLookVedioButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelRestartButton.gameObject.SetActive(false);
                GuidePanelRestartButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelBallSkinButton.gameObject.SetActive(false);
                GuidePanelBallSkinButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelShopPropButton.gameObject.SetActive(false);
                GuidePanelShopExitButton.gameObject.SetActive(false);

                EndPanel.SetActive(true);
                // The shop button animation replays only after the triple-coin button has been
                // clicked.
                if (IsClickLookTrippleCoinButton)
                {
                    EndPanelShopBtn_Anim.DORestart();
                }
                EndPanelRestartBtn_Anim.DORestart();
                EndPanelLookVedioBtn_Anim.DORestart();
                endPanelSelectMapBtnAnim.DORestart();
                endPanelBallSkinBtnAnim.DORestart();
                endPanelLevelLogoAnim.DORestart();
                endPanelOptionsBtnAnim.DORestart();
                endPanelLevelSliderAnim.DORestart();
                TipManager.BallManager.isMove = true;
                break;
            // Step 3 highlights only the watch-video button. Its title is activated here and again
            // 0.5 s later through Invoke.
            case 3:
                GuidePanel.SetActive(true);
                GuidePanelShopButton.gameObject.SetActive(false);
                GuidePanelShopButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelGiftButton.gameObject.SetActive(false);
                GuidePanelLookVedioButton.gameObject.SetActive(true);
                GuidePanelLookVedioButton.transform.parent.Find("Image").gameObject.SetActive(true);
                Invoke("show3TimesTitle", 0.5f);
                GuidePanelRestartButton.gameObject.SetActive(false);
                GuidePanelRestartButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelBallSkinButton.gameObject.SetActive(false);
                GuidePanelBallSkinButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelShopPropButton.gameObject.SetActive(false);
                GuidePanelShopExitButton.gameObject.SetActive(false);
                break;
            // Step 4 closes the shop and the exit-guide pointer, returns to the end panel, and
            // highlights only the restart ("next") button.
            case 4:
                ShopExitGuide.SetActive(false);
                GuidePanel.SetActive(true);
                Shop.SetActive(false);
                EndPanel.SetActive(true);
                GuidePanelShopButton.gameObject.SetActive(false);
                GuidePanelShopButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelGiftButton.gameObject.SetActive(false);
                GuidePanelLookVedioButton.gameObject.SetActive(false);
                GuidePanelLookVedioButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelRestartButton.gameObject.SetActive(true);
                GuidePanelRestartButton.transform.parent.Find("Image").gameObject.SetActive(true);
                Invoke("showNextTitle", 0.5f);
                GuidePanelBallSkinButton.gameObject.SetActive(false);
                GuidePanelBallSkinButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelShopPropButton.gameObject.SetActive(false);
                GuidePanelShopExitButton.gameObject.SetActive(false);
                break;
            // Step 5 hides the guide panel for 0.5 s and then shows it again with only the shop
            // prop button active.
            case 5:
                GuidePanel.SetActive(false);
                yield return new WaitForSeconds(0.5f);
                GuidePanel.SetActive(true);
                // The prop button is placed over the HP price inside the shop hierarchy, so that
                // path must exist under Shop.
                GuidePanelShopPropButton.gameObject.transform.position = Shop.transform.Find("Prop/BG_2/Skin/Hp/Price").position;
                GuidePanelShopButton.gameObject.SetActive(false);
                GuidePanelShopButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelGiftButton.gameObject.SetActive(false);
                GuidePanelLookVedioButton.gameObject.SetActive(false);
                GuidePanelLookVedioButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelRestartButton.gameObject.SetActive(false);
                GuidePanelRestartButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelBallSkinButton.gameObject.SetActive(false);
                GuidePanelBallSkinButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelShopPropButton.gameObject.SetActive(true);
                GuidePanelShopExitButton.gameObject.SetActive(false);
                break;
            // Step 6 clears the GameManager isCloseData flag and goes back to the game panel. The
            // HP hint appears 0.5 s after the panel switch.
            case 6:
                TipManager.GameManager.isCloseData = false;
                GuidePanel.SetActive(false);
                EndPanel.SetActive(false);
                GamePanel.SetActive(true);
                yield return new WaitForSeconds(0.5f);
                GamePanelHPHint.SetActive(true);
                break;
            // Step 7 disables the looping price animation and pauses it, then swaps the prop
            // pointer for the exit pointer.
            case 7:
                GuidePanel.transform.Find("Price").transform.GetComponent<DOTweenAnimation>().enabled = false;
                GuidePanel.transform.Find("Price").transform.GetComponent<DOTweenAnimation>().DOPause();
                GuidePanelShopPropButton.gameObject.SetActive(false);
                GuidePanelShopExitButton.gameObject.SetActive(true);
                ShopPropGuide.SetActive(false);
                ShopExitGuide.SetActive(true);
                ShopExitGuide.transform.position = ShopPropGuide.transform.position;
                // The exit pointer starts at the prop pointer's position and slides over 0.8 s to
                // Exit/GuidePos, so it looks as if one pointer is moving.
                ShopExitGuide.transform.DOMove(GuidePanel.transform.Find("Exit/GuidePos").transform.position, 0.8f).SetEase(Ease.OutQuad);
                break;
            // Step 8 highlights the ball skin button and turns off the guide panel's own Image, so
            // its background disappears while the panel stays active.
            case 8:
                GuidePanelShopButton.gameObject.SetActive(false);
                GuidePanelShopButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelGiftButton.gameObject.SetActive(false);
                GuidePanelLookVedioButton.gameObject.SetActive(false);
                GuidePanelLookVedioButton.transform.parent.Find("Image").gameObject.SetActive(false);
                GuidePanelRestartButton.gameObject.SetActive(false);
                GuidePanelBallSkinButton.gameObject.SetActive(true);
                GuidePanelBallSkinButton.transform.parent.Find("Image").gameObject.SetActive(true);
                GuidePanel.GetComponent<Image>().enabled = false;
                GuidePanelShopPropButton.gameObject.SetActive(false);
                GuidePanelShopExitButton.gameObject.SetActive(false);
                // After 2 s the ball skin image fades and shrinks out over 0.6 s.
                yield return new WaitForSeconds(2f);
                GuidePanelBallSkinImg.transform.GetComponent<Image>().DOFade(0, 0.6f);
                GuidePanelBallSkinImg.transform.DOScale(new Vector3(0, 0, 0), 0.6f).SetEase(Ease.InBack).OnComplete(() =>
                {
                    GuidePanelBallSkinImg.transform.localScale = new Vector3(1, 1, 1);
                    GuidePanel.SetActive(false);
                    GuidePanel.GetComponent<Image>().enabled = true;
                    // After that, the image's scale and the panel's Image are restored for later
                    // use, and the GuideTwo preference is set to 1.
                    PlayerPrefs.SetInt("GuideTwo", 1);
                });
                break;
            case 9:
                break;
        }
    }

    /// <summary>
    /// showShopTitle, showNextTitle and show3TimesTitle are reached through Invoke by name, 0.5 s
    /// after steps 1, 4 and 3. Renaming them would break those calls.
    /// </summary>
    public void showShopTitle()
    {
        GuidePanelShopButton.transform.parent.Find("Image").gameObject.SetActive(true);
    }

    public void showNextTitle()
    {
        GuidePanelRestartButton.transform.parent.Find("Image").gameObject.SetActive(true);
    }

    public void show3TimesTitle()
    {
        GuidePanelLookVedioButton.transform.parent.Find("Image").gameObject.SetActive(true);
    }
    /// <summary>
    /// Starts a level from the challenge button: sets gravity, computes the level ID, applies the
    /// mode-specific HUD, then calls StartPlayFuc.
    /// </summary>
    public void OnClikChallangeStartBtn()
    {
        TipManager.UIManager.isEnterGamePanel = true;
        PlayerPrefs.SetInt("count_evn", 0);
        // Gravity is set on every start, replacing whatever value the physics settings had.
        Physics.gravity = new Vector3(0, -20, 0);

        // Each map holds 12 grades, so Map 2, grade 3 gives (2 - 1) * 12 + 3 = 15. That number is
        // shown in the grade label.
        TipManager.GameManager.ID = (TipManager.GameManager.Map - 1) * 12 + TipManager.GameManager.grade;
        GamePanel.transform.Find("grade/Text").GetComponent<Text>().text = TipManager.GameManager.ID.ToString();

        if (TipManager.GameManager.gMode == GameMode.SIX_LOCK)
        {
            TipManager.UIManager.PlayerPlayGameCount++;

            // The start time is saved as separate fields for hour, minute, second and day of
            // month, not as one timestamp.
            PlayerPrefs.SetInt("startHour", System.DateTime.Now.Hour);
            PlayerPrefs.SetInt("startMinute", System.DateTime.Now.Minute);
            PlayerPrefs.SetInt("startSecond", System.DateTime.Now.Second);
            PlayerPrefs.SetInt("startDay", System.DateTime.Now.Day);

            // The challenge counter is reloaded from PlayerPrefs, incremented, and written back,
            // so it persists across sessions. On first use GetInt returns 0, so the first value is
            // 1.
            ChallangeModeCon._instance.ChllangeCount = PlayerPrefs.GetInt("ChllangeCount");
            ChallangeModeCon._instance.ChllangeCount++;
            PlayerPrefs.SetInt("ChllangeCount", ChallangeModeCon._instance.ChllangeCount);

            // The left operand is a string, so the number is appended as text: a count of 5 gives
            // "Process_1:DayGameTime:10005".
            Analytics.Instance.Send("Process_1:DayGameTime:" + 1000 + ChallangeModeCon._instance.ChllangeCount + "");

            Bomb.SetActive(true);
            GamePanel.transform.Find("HP/ChallangeCount").gameObject.SetActive(false);

            Hp.GetComponent<Image>().color = new Color(255, 255, 255, 255);

            hp_logo.gameObject.SetActive(true);
            hp_logo.GetComponent<Image>().color = new Color(255, 255, 255, 255);
        }
        // Normal mode gets the same HP display as SIX_LOCK, but without the bomb and without
        // changes to the play count or challenge data.
        if (TipManager.GameManager.gMode == GameMode.Nomal)
        {

            Bomb.SetActive(false);
            GamePanel.transform.Find("HP/ChallangeCount").gameObject.SetActive(false);

            Hp.GetComponent<Image>().color = new Color(255, 255, 255, 255);

            hp_logo.gameObject.SetActive(true);
            hp_logo.GetComponent<Image>().color = new Color(255, 255, 255, 255);
        }
        // StartPlayFuc runs for every mode, including modes that match neither branch.
        StartPlayFuc();
    }

    /// <summary>
    /// Saves the current screen under persistentDataPath, replacing any earlier file with the same
    /// name.
    /// </summary>
    IEnumerator CaptureScreen()
    {
        var ssname = "tigerball.jpg";
        var sspath = Path.Combine(Application.persistentDataPath, ssname);
        print(sspath);
        // The old file is deleted before the capture, so if the capture never finishes, no file is
        // left.
        if (File.Exists(sspath))
        {
            File.Delete(sspath);
        }

        // ReadPixels is called after WaitForEndOfFrame, so it reads the completed frame from the
        // screen buffer.
        yield return new WaitForEndOfFrame();
        // Holds the full screen in RGB24, with no alpha. It is destroyed once encoded.
        Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        texture.Apply();
        // Waits one more frame before encoding. The bytes written are PNG-encoded.
        yield return 0;
        byte[] bytes = texture.EncodeToPNG(); //把图片的格式转换成png
        Destroy(texture);
        File.WriteAllBytes(sspath, bytes);     //把图片保存到本地
    }
    /// <summary>
    /// 获取关卡对应的奖励金币
    /// </summary>
    /// <param name="level"></param>
    /// <param name="coins"></param>
    public void levelCoinAnim(int level, int coins)
    {
        //过关显示数字图片动画
        Vector3 putPoint = GameObject.Find("GameManager/Scene/Bottle/bottle/GameObjectPoint").transform.position;

        // Maps the level onto one of six slots: level 1 → 0, level 6 → 5, level 7 → 0. For level 0
        // or below, C#'s remainder is negative (0 → -1), so the check below returns early.
        level = (level - 1) % 6;

        // A negative coin amount also stops the animation before anything is shown.
        if (level > 5 || level < 0 || coins < 0)
        {
            return;
        }
        coinAnimObj.gameObject.SetActive(true);
        // The coin starts at the bottle marker's screen position, converted from world space
        // through the main camera.
        coinAnimObj.position = Camera.main.WorldToScreenPoint(putPoint);
        coinAnimObj.DOLocalRotate(new Vector3(0f, 720f, 0f), 1f, RotateMode.FastBeyond360);
        // The coin spins 720° while moving to its slot in levelNumPos. Then a "+coins" label pops
        // up 70 units below that slot.
        coinAnimObj.DOLocalMove(levelNumPos[level], 1f).OnComplete(() =>
        {
            coinAnimObj.gameObject.SetActive(false);
            coinAnimObj.localEulerAngles = new Vector3(0, 0, 0);
            coinAddCountObj.gameObject.SetActive(true);
            coinAddCountObj.localPosition = levelNumPos[level] + new Vector3(0, -70, 0);
            coinAddCountText.text = "+" + coins;
            coinAddCountObj.GetComponent<Image>().DOFade(0, 0.1f);
            coinAddCountObj.GetComponent<Image>().DOFade(1, 0.5f);
            coinAddCountObj.localScale = new Vector3(0, 0, 1);
            TipManager.SoundManager.PlayAudioByName("gold_2", 0.3f);
            coinAddCountObj.DOScale(new Vector3(1, 1, 1), 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
            {
                // The label stays visible for 0.5 s before invokeFunc, called by name, removes it.
                Invoke("invokeFunc", 0.5f);
            });
        });
    }
    /// <summary>
    /// Shrinks the coin label and fades it out over 0.3 s.
    /// </summary>
    public void invokeFunc()
    {
        coinAddCountObj.DOScale(new Vector3(0, 0, 0), 0.3f);
        coinAddCountObj.GetComponent<Image>().DOFade(0, 0.3f).OnComplete(() =>
        {
            coinAddCountObj.gameObject.SetActive(false);
            // Scale and alpha are put back to full after hiding, so the next levelCoinAnim starts
            // from a visible label.
            coinAddCountObj.localScale = new Vector3(1, 1, 1);
            coinAddCountObj.GetComponent<Image>().DOFade(1, 0.1f);
        });
    }
    /// <summary>
    /// 设置界面随机出现飘带动画
    /// </summary>
    public void flyARibbon()
    {
        // Ribbons are used only on the main panel or the end panel. If neither is active, nothing
        // changes.
        if (!MainPanel.activeSelf && !EndPanel.activeSelf)
        {
            return;
        }
		//先隐藏飘带图片
        ribbonListRoot1.gameObject.SetActive(false);
        ribbonListRoot2.gameObject.SetActive(false);
        // The loop uses ribbonList1.Count for both lists, so ribbonList2 must have at least as
        // many entries as ribbonList1.
        for (int i = 0; i < ribbonList1.Count; i++)
        {
            ribbonList1[i].gameObject.SetActive(false);
            ribbonList2[i].gameObject.SetActive(false);
        }
		//随机出现飘带
        Invoke("showRibbon", 0.5f);
    }

    /// <summary>
    /// Decides 0.5 s later whether to show a ribbon, so it sees the panel state at that moment.
    /// </summary>
    void showRibbon()
    {
        // Random.Range with ints excludes the upper bound, so the roll is 1 to 9, and only 8 or 9
        // show a ribbon: 2 chances in 9.
        bool isShow = Random.Range(1, 10) > 7 ? true : false;
        if (!isShow)
        {
            hideAllRibbon();
            return;
        }
        // The ribbon index is 0 to 3, so each ribbon list needs at least four entries.
        int rib = Random.Range(0, 4);
        // If both panels are active, the main panel's ribbon is the one shown.
        if (MainPanel.activeSelf)
        {
            ribbonListRoot1.gameObject.SetActive(true);
            ribbonListRoot1.localScale = Vector3.zero;
			//飘带动画：放大
            ribbonListRoot1.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
            ribbonList1[rib].gameObject.SetActive(true);
        }
        else
        if (EndPanel.activeSelf)
        {
            // The root's scale is set to zero before it is activated, so the pop-in animation
            // starts from nothing.
            ribbonListRoot2.localScale = Vector3.zero;
            ribbonListRoot2.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
            ribbonListRoot2.gameObject.SetActive(true);
            ribbonList2[rib].gameObject.SetActive(true);
        }
        else
        {
            hideAllRibbon();
        }

    }

    /// <summary>
    /// Hides both roots and every ribbon in both lists, each using its own list's Count.
    /// </summary>
    void hideAllRibbon()
    {
        ribbonListRoot2.gameObject.SetActive(false);
        for (int i = 0; i < ribbonList2.Count; i++)
        {
            ribbonList2[i].gameObject.SetActive(false);
        }
        ribbonListRoot1.gameObject.SetActive(false);
        for (int i = 0; i < ribbonList1.Count; i++)
        {
            ribbonList1[i].gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// 显示关卡进度条
    /// </summary>
    public void showEnterLevel(int level)
    {
        // The coroutine is started by its string name with level as its single argument. The
        // coroutine must keep that name and take one parameter.
        StartCoroutine("showEnterLevelCorou", level);
    }
}
