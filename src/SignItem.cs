/*
 * Wraps the sign-in button: SetSingInBtnClick registers the click handler and enables the button,
 * and a click disables it and removes the handler until SetSingInBtnClick is called again.
 */
using UnityEngine;
using UnityEngine.UI;

public class SignItem : MonoBehaviour {
    
    /// <summary>
    /// 签到领取奖励
    /// </summary>
    private Button signInBtn;

    private Button SignInBtn
    {
        // The Button component is fetched on first use and cached afterwards.
        get
        {
            if (signInBtn == null)
            {

                signInBtn = GetComponent<Button>();
            }
            return signInBtn;
        }
    }


    /// <summary>
    /// 展示已签到
    /// </summary>
    public void SignInShow()
    {
        

    }

    /// <summary>
    /// 注册点击事件
    /// </summary>
    public void SetSingInBtnClick()
    {
        SignInBtn.onClick.AddListener(OnClickSingInBtn);
        SignInBtn.interactable = true;
    }

    private void OnClickSingInBtn()
    {
        SignInBtn.interactable = false;
        SignInBtn.onClick.RemoveListener(OnClickSingInBtn);
    }

}
