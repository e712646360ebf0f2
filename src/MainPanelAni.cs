/*
 * Plays a random insect animation on the main panel at random intervals. Start caches the
 * Animators and root objects of four insects. Update counts time only while the UI manager's main
 * panel is active, fires one trigger when the timer passes RandomTimer, then draws a new interval.
 * While the panel is hidden, the insects are moved back and the timer is rearmed.
 */
using UnityEngine;

/// <summary>
/// 主界面昆虫动画
/// </summary>
public class MainPanelAni : MonoBehaviour
{
    private Animator WormAni;
    private GameObject Worm;
    private Animator AntAni;
    private GameObject Ant;
    private Animator ButterflyAni;
    private GameObject Butterfly;
    private Animator spiderAni;
    private GameObject spider;
    [HideInInspector]
    public float RandomTimer = 2f;
    private float AniTimer;
    private int AniNum;
    private void Awake()
    {
        // Registered in Awake, which runs before Start, so TipManager holds this instance early.
        TipManager.SetMainPanelAni(this);
    }
    // Use this for initialization
    private void Start()
    {
        WormAni = transform.Find("MainPanel/WormParent").GetComponent<Animator>();
        AntAni = transform.Find("MainPanel/AntParent").GetComponent<Animator>();
        ButterflyAni = transform.Find("MainPanel/ButterflyParent").GetComponent<Animator>();
        // The spider's Animator is on a child object, while the other three insects have their
        // Animator on the parent itself.
        spiderAni = transform.Find("MainPanel/SpiderParent/Spider").GetComponent<Animator>();
        Worm = transform.Find("MainPanel/WormParent").gameObject;
        Ant = transform.Find("MainPanel/AntParent").gameObject;
        Butterfly = transform.Find("MainPanel/ButterflyParent").gameObject;
        spider = transform.Find("MainPanel/SpiderParent").gameObject;
    }

    // Update is called once per frame
    private void Update()
    {
        if (TipManager.UIManager.MainPanel.activeSelf)
        {
            AniTimer += Time.deltaTime;
            if (AniTimer >= RandomTimer)
            {
                // The int overload excludes the upper bound, so this picks 0 to 3, one per
                // trigger, and the default case never runs.
                AniNum = Random.Range(0, 4);
                switch (AniNum)
                {
                    case 0:
                        WormAni.SetTrigger("Worm");
                        break;

                    case 1:
                        AntAni.SetTrigger("Ant");
                        break;

                    case 2:
                        ButterflyAni.SetTrigger("Butterfly");
                        break;

                    case 3:
                        spiderAni.SetTrigger("Spider");
                        break;

                    default:
                        break;
                }
                // The first animation comes after 2 s, and each later one waits a fresh 4 to 8 s.
                RandomTimer = Random.Range(4f, 8f);
                AniTimer = 0f;
            }
        }
        else
        {
            // Only the worm, ant and butterfly are moved back to fixed positions; the spider is
            // not repositioned. Resetting RandomTimer to 2 makes an animation play soon after the
            // panel reopens.
            Worm.transform.position = new Vector3(495, 2000, 0);
            Ant.transform.position = new Vector3(1905, -10, 0);
            Butterfly.transform.position = new Vector3(-2622, -39, 0);
            RandomTimer = 2f;
            AniTimer = 0f;
        }
    }
}
