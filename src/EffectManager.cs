/*
 * Plays and clears particle effects by name for scoring, bombs, lightning and level clear. It
 * registers itself with TipManager in Awake so other code can reach it there. PlayEffectByName
 * activates a named object, plays its ParticleSystem and places it next to the target, with
 * offsets chosen from GameManager flags. Two end-of-game methods deactivate the effects again;
 * they cover different objects, so clearing everything needs both.
 */
using UnityEngine;
using System.Collections.Generic;

public class EffectManager : MonoBehaviour {
   
	private static Dictionary<string,int> bg;
	
    /// <summary>
    /// Registration happens in Awake, so callers that go through TipManager in Start or later find
    /// this instance.
    /// </summary>
    void Awake()
    {
        TipManager.SetEffectManager(this);
    }

    /// <summary>
    /// Unknown names match no case and do nothing; the two bool flags only change placement, not
    /// which effect plays.
    /// </summary>
    public void PlayEffectByName(string name, GameObject target,bool isBasketBallDenFengEffect = false,bool isBasketBallBombEffect = false)
    {
        switch (name)
        {
            // Score effects live under the target's own "GameObjectPoint" child, not under this
            // manager.
            case "Eff_DeFen":

                    target.transform.Find("GameObjectPoint/"+name).gameObject.SetActive(true);
                    target.transform.Find("GameObjectPoint/" + name).transform.GetComponent<ParticleSystem>().Play();

                    // The basketball flag outranks the YuanPan/FeiChuan check;
                    // IsBasKetBallLeftORRight true puts the effect 1 unit left of the target and
                    // false 1 unit right, both 3 units up.
                    if (isBasketBallDenFengEffect)
                    {
                        if (TipManager.GameManager.IsBasKetBallLeftORRight)
                        {
                            target.transform.Find("GameObjectPoint/" + name).transform.position = new Vector3(target.transform.position.x -1, target.transform.position.y + 3, 0);
                        }
                        else
                        {
                            target.transform.Find("GameObjectPoint/" + name).transform.position = new Vector3(target.transform.position.x + 1, target.transform.position.y + 3, 0);
                        }
                    }
                    else if (TipManager.GameManager.IsYuanPan || TipManager.GameManager.IsFeiChuan)
                    {
                        // Uses the target's world x and y with z forced to 0.
                        target.transform.Find("GameObjectPoint/" + name).transform.position = new Vector3(target.transform.position.x, target.transform.position.y, 0);
                    }
                    else
                    {
                        // In the default case the effect keeps a local offset of 0.4 above its
                        // GameObjectPoint parent.
                        target.transform.Find("GameObjectPoint/" + name).transform.localPosition = new Vector3(0, 0.4f, 0);
                    }
                break;

            // Same placement rules as Eff_DeFen, applied to a different child.
            case "Eff_KongXinDeFen":
                    target.transform.Find("GameObjectPoint/" + name).gameObject.SetActive(true);
                    target.transform.Find("GameObjectPoint/" + name).transform.GetComponent<ParticleSystem>().Play();

                    if (isBasketBallDenFengEffect)
                    {
                        if (TipManager.GameManager.IsBasKetBallLeftORRight)
                        {
                            target.transform.Find("GameObjectPoint/" + name).transform.position = new Vector3(target.transform.position.x - 1, target.transform.position.y + 3, 0);
                        }
                        else
                        {
                            target.transform.Find("GameObjectPoint/" + name).transform.position = new Vector3(target.transform.position.x + 1, target.transform.position.y + 3, 0);
                        }
                    }
                    else if (TipManager.GameManager.IsYuanPan || TipManager.GameManager.IsFeiChuan)
                    {
                        target.transform.Find("GameObjectPoint/" + name).transform.position = new Vector3(target.transform.position.x, target.transform.position.y, 0);
                    }
                    else
                    {
                        target.transform.Find("GameObjectPoint/" + name).transform.localPosition = new Vector3(0, 0.4f, 0);
                    }
                break;

            // The bomb, lightning and clear effects are children of this manager, and each one's
            // ParticleSystem sits on its first child.
            case "Eff_ZhaDan":
                transform.Find(name).gameObject.SetActive(true);
                transform.Find(name).transform.GetChild(0).transform.GetComponent<ParticleSystem>().Play();

                // Same left or right choice as the score effects, but with a 1.2 sideways and 3.6
                // upward offset; otherwise it sits 0.2 left of the target.
                if (isBasketBallBombEffect)
                {
                    if (TipManager.GameManager.IsBasKetBallLeftORRight)
                    {
                        transform.Find(name).transform.position = new Vector3(target.transform.position.x - 1.2f, target.transform.position.y+3.6f, 0);
                    }
                    else
                    {
                        transform.Find(name).transform.position = new Vector3(target.transform.position.x + 1.2f, target.transform.position.y + 3.6f, 0);
                    }
                }
                else
                {
                    transform.Find(name).transform.position = new Vector3(target.transform.position.x - 0.2f, target.transform.position.y, 0);
                }
                break;

            // Both names are accepted and do nothing.
            case "Eff_JianZhaDan":
                break;

            case "Eff_JianTiLi":
                break;

            // Copies the target's localPosition values into this effect's world position.
            case "Eff_ShanDian":
                transform.Find(name).gameObject.SetActive(true);
                transform.Find(name).transform.position = target.transform.localPosition;
                transform.Find(name).transform.GetChild(0).transform.GetComponent<ParticleSystem>().Play();
                break;

            // Not moved, so it plays wherever it already sits.
            case "Eff_TongGuan":
                transform.Find(name).gameObject.SetActive(true);
                transform.Find(name).transform.GetChild(0).transform.GetComponent<ParticleSystem>().Play();
                break;
        }
    }

    /// <summary>
    /// Deactivates every child of this manager; the score effects under the target are not its
    /// children, so they stay on.
    /// </summary>
    public void EndGameEffectMade()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Clears the two score effects on the bottle, which EndGameEffectMade cannot reach.
    /// </summary>
    public void EndGameCloseEffect()
    {
        TipManager.BottleManager.Bottle.transform.Find("GameObjectPoint/Eff_DeFen").gameObject.SetActive(false);
        TipManager.BottleManager.Bottle.transform.Find("GameObjectPoint/Eff_KongXinDeFen").gameObject.SetActive(false);
    }
}
