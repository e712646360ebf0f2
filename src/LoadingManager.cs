/*
 * Runs a timed startup progress bar. Awake finds the fill image and percent label, zeroes them and
 * starts Init. Init steps both up until the bar is nearly full, then replays this object's DOTween
 * animation and calls the UI manager's tween setup.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 游戏启动管理器
/// </summary>
public class LoadingManager : MonoBehaviour
{
    private Image fillAmount;
    private Text textShow;
    int score = 0;
    [Range(0, 0.5f)]
    public float loadTimeRate = 0.05f;
    private float targetValue;
    #region MainSence init
    public bool isStartLoading = true;
    private AsyncOperation operation;
    private void Awake()
    {
        fillAmount = transform.Find("sillder").GetComponent<Image>();
        textShow = transform.Find("Text").GetComponent<Text>();
        fillAmount.fillAmount = 0;
        textShow.text = "0%";
        StartCoroutine(Init());
    }
    private IEnumerator Init()
    {
        // The loop stops once the fill reaches 0.99, which is about 99 steps. At the default 0.05
        // s rate that takes roughly five seconds, and the label ends near 99%.
        while (fillAmount.fillAmount < 0.99)
        {
            fillAmount.fillAmount += 0.01f;
            score++;
            textShow.text = score + "%";
            yield return new WaitForSeconds(loadTimeRate);
        }
        gameObject.GetComponent<DOTweenAnimation>().DORestart();
        TipManager.UIManager.InitDotweenAnimation();
    }
    #endregion
}
