/*
 * Lazily created singleton that keeps the shadow object under the ball's x and narrows it as the
 * ball rises. Scale x bottoms out at 0.4 while the ball moves vertically and is set to 0.8
 * whenever its vertical speed is zero. Shadow is not a MonoBehaviour, so its Update runs only when
 * other code calls it.
 */
using UnityEngine;

public class Shadow
{
    private static Shadow _instance;

    public static Shadow S_Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new Shadow();
            }
            return _instance;
        }
    }

    private Transform trans;

    public Transform Transfrom
    {
        get
        {
            if (trans == null)
            {
                trans = GameObject.FindGameObjectWithTag("shadow").transform;
            }
            return trans;
        }
        set { trans = value; }
    }

    public GameObject M_Ball
    {
        get
        {
            return GameObject.FindGameObjectWithTag("Player");
        }
    }

    public void Update()
    {
        // Example: a ball 6 units above the shadow gives scale x 1 - 6/15 = 0.6; at 9 units it
        // reaches 0.4, and any greater height is held at 0.4.
        var temp = M_Ball.transform.position.y - Transfrom.position.y;
        Transfrom.localPosition = new Vector3(M_Ball.transform.localPosition.x, 1.225f, -1.64f);
        if (TipManager.BallManager.rigidbody.velocity.y != 0)
        {
            Transfrom.localScale = new Vector3(1f - temp / 15, Transfrom.localScale.y, Transfrom.localScale.z);
            if (Transfrom.localScale.x <= 0.4f)
            {
                Transfrom.localScale = new Vector3(0.4f, Transfrom.localScale.y, Transfrom.localScale.z);
            }

        }
        else
        {
            Transfrom.localScale = new Vector3(0.8f, Transfrom.localScale.y, Transfrom.localScale.z);
        }
    }
}
