/*
 * On Start, sets the attached Image's sprite to the Resources asset under Sprite/ named by key's
 * localized value, trailing whitespace trimmed.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizitionImage : MonoBehaviour
{

    public string key;
    void Start()
    {
        GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/"+LocalizationManager.Instance.GetValue(key).TrimEnd());
    }
}
