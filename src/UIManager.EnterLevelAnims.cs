/*
 * Plays UIManager's short DOTween feedback animations: a rating label that pops in and out based
 * on a level value, and endless pulses on two reward buttons whose tweens are built once and later
 * paused or resumed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public partial class UIManager : MonoBehaviour
{
    /// <summary>
    /// Level 0 or below shows perfectTrans, exactly 1 greatTrans and exactly 2 coolTrans; 3 or
    /// above shows none but still waits. The label gets a random tilt of 0 to 9 degrees.
    /// </summary>
    IEnumerator showEnterLevelCorou(int level)
    {
        int angle = Random.Range(0, 10);
        if (level <= 0)
        {
            perfectTrans.gameObject.SetActive(true);
            perfectTrans.localEulerAngles = new Vector3(0, 0, angle);
            perfectTrans.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            perfectTrans.DOScale(new Vector3(1f, 1f, 1f), 0.1f).SetEase(Ease.OutBack);
        }
        else if (level < 2 && level >= 1)
        {
            greatTrans.gameObject.SetActive(true);
            greatTrans.localEulerAngles = new Vector3(0, 0, angle);
            greatTrans.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            greatTrans.DOScale(new Vector3(1f, 1f, 1f), 0.1f).SetEase(Ease.OutBack);
        }
        else if (level >= 2 && level < 3)
        {
            coolTrans.gameObject.SetActive(true);
            coolTrans.localEulerAngles = new Vector3(0, 0, angle);
            coolTrans.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            coolTrans.DOScale(new Vector3(1f, 1f, 1f), 0.1f).SetEase(Ease.OutBack);
        }
        yield return new WaitForSeconds(1);
        if (level <= 0)
        {
            perfectTrans.DOScale(new Vector3(0, 0, 0), 0.15f).SetEase(Ease.InBack);
        }
        else if (level < 2 && level >= 1)
        {
            greatTrans.DOScale(new Vector3(0, 0, 0), 0.15f).SetEase(Ease.InBack);
        }
        else if (level >= 2 && level < 3)
        {
            coolTrans.DOScale(new Vector3(0, 0, 0), 0.15f).SetEase(Ease.InBack);
        }
        // The 0.2 s wait outlasts the 0.15 s shrink, so labels are deactivated and untilted only
        // after reaching zero scale.
        yield return new WaitForSeconds(0.2f);
        perfectTrans.gameObject.SetActive(false);
        greatTrans.gameObject.SetActive(false);
        coolTrans.gameObject.SetActive(false);
        coolTrans.localEulerAngles = new Vector3(0, 0, 0);
        greatTrans.localEulerAngles = new Vector3(0, 0, 0);
        perfectTrans.localEulerAngles = new Vector3(0, 0, 0);
    }
    public void endPanel3TimesBtnAnim()
    {
        // The scale is reset first so the button starts at normal size before its pulse is paused
        // or resumed.
        endThreeRewardBtn.localScale = Vector3.one;
        // GetInt returns 0 for a missing key, so the pulse stays paused until both guide flags
        // have been stored as nonzero.
        if (PlayerPrefs.GetInt("GuideTwo") == 0 || PlayerPrefs.GetInt("GuideOne") == 0)
        {
            if (endPanelTween != null)
            {
                endPanelTween.Pause();
            }
        }
        else
        {
            if (endPanelTween != null) endPanelTween.Play();
            else
            {
                // The tween is kept in endPanelTween and reused on later calls instead of stacking
                // new ones; -1 loops with Yoyo grow to 1.1 and back every 0.5 s without end.
                endPanelTween = endThreeRewardBtn.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.5f).SetEase(Ease.OutBack).SetLoops(-1, LoopType.Yoyo);
            }
        }
    }
    public void guidePanel3TimesBtnAnim()//教程面板 看视频按钮
    {
        if (guidePanelTween != null) guidePanelTween.Play();
        else
        {
            guidePanelTween = GuidePanelLookVedioButton.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.5f).SetEase(Ease.OutBack).SetLoops(-1, LoopType.Yoyo);
        }
    }
}
