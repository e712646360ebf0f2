/*
 * On Start, sets the attached Text once to the localized value for key.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizitionText : MonoBehaviour
{

    public string key;
    // Use this for initialization
    void Start ()
    {
        GetComponent<Text>().text = LocalizationManager.Instance.GetValue(key);
	}
	

}
