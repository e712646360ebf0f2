/*
 * Swaps the ball's skin. BallColor finds the child of ballPrefabs with the requested name and
 * moves the ball's current first child back into ballPrefabs. It then makes the chosen child the
 * ball's first child, shows it at a fixed local offset and keeps the object tagged go last among
 * siblings. Afterwards the shadow manager is asked to refresh its shadow object.
 */
using UnityEngine;

//换皮肤
public class ColorBallController : MonoBehaviour
{
    public static ColorBallController Instance;

    public Material[] materials;

    public Transform ballPrefabs;

    private Transform BALL
    {
        // The tag lookup runs on every access, so each step of the swap sees the hierarchy as the
        // previous step left it.
        get { return GameObject.FindGameObjectWithTag("BALL").transform; }
    }

    private const float x = -0.74f;
    private const float y = 1.48f;

    private void Awake()
    {
        Instance = this;
    }

    public void BallColor(string names)
    {
        for (int i = 0; i < ballPrefabs.childCount; i++)
        {
            if (ballPrefabs.GetChild(i).name.Equals(names))
            {
                //选中的皮肤替换原有皮肤
                BALL.GetChild(0).gameObject.SetActive(false);
                Debug.Log(BALL.name);
                BALL.GetChild(0).SetParent(ballPrefabs);
                GameObject.FindGameObjectWithTag("go").transform.SetAsLastSibling();
                ballPrefabs.GetChild(i).SetParent(BALL);
                ballPrefabs.GetChild(i).SetAsFirstSibling();
                ballPrefabs.GetChild(i).SetSiblingIndex(0);
                GameObject.FindGameObjectWithTag("go").transform.SetAsLastSibling();
                BALL.GetChild(0).gameObject.SetActive(true);
                BALL.GetChild(0).transform.localPosition = new Vector3(x, y, 0);
            }
        }
        //更新阴影皮肤
        TipManager.BallShadowManager.GiveShadowOBJ();
    }
}
