/*
 * Relays an animation event to TipManager.UIManager: first GetMoneyORLockedBallSkin, then
 * OpenRewardEffect.
 */
using UnityEngine;

public class AnimationEvent : MonoBehaviour {
    /// <summary>
    /// 获得金币
    /// </summary>
    public void GetMoneyORLockedBallSkin () {
        TipManager.UIManager.GetMoneyORLockedBallSkin ();

        TipManager.UIManager.OpenRewardEffect ();
    }
}
