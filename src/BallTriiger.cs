using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class BallTriiger : MonoBehaviour
{
    public static BallTriiger _instance;
    public int count; //连击数
    private Vector3 targetPos; //当前目标位置

    /// <summary>
    /// 落地前定时器
    /// </summary>
    private float mytime;

    public List<string> nameAttry;

    public bool isHavingMontionBall = false; //是否存在运动的球

    private float myTime = 0;

    private Rigidbody Rid
    {
        get { return GetComponent<Rigidbody>(); }
    }


    public List<Vector3> VList = new List<Vector3>();

    private PhysicMaterial material;//零状态

    private PhysicMaterial material_nomal;//本身带有的物理材质

    [HideInInspector]
    public GameObject BallStayEffect;

    private void Awake()
    {
        _instance = this;
        material = Resources.Load<PhysicMaterial>("Physical/Zero");
        material_nomal = Resources.Load<PhysicMaterial>("Physical/Bounce");
        BallStayEffect = transform.Find("Par_guangquan").gameObject;
        BallStayEffect.transform.localScale = Vector3.one;
    }

    private void Start()
    {
        //球自己获得默认质量
        Rid.mass = 1.5f;
    }



    /// <summary>
    /// 碰撞
    /// </summary>
    /// <param name="collision"></param>
    public void OnCollisionEnter(Collision collision)
    {
        //球进洞了
        if (collision.gameObject.CompareTag("Point"))
        {
            TipManager.BottleManager.IsAreadlyBingo = true;
            TipManager.BottleManager.FaceDotween(FaceState.SMILE);
            TipManager.BallManager.isStart = false;
            TipManager.BallManager.faceTime = 0;
            TipManager.BottleManager.TriggerCon(false);//关闭触发器
            if (TipManager.GameManager.audioType == AudioType.Nomal)
            {
                if (TipManager.GameManager.isDisableShake == false)
                {
                    //调用安卓手机振动
                    long time = 30;

#if UNITY_ANDROID

                    TallaFen.Tools.IAP.IxlatorIAPSDK.vibrate(time,20);

#endif
                }
                TipManager.SoundManager.PlayAudioByName("BallInto", 1);
            }

            TipManager.BallManager.IsAddForce = false;

            TipManager.BallManager.IsControllerBallMove = false;
            //击球进洞 去掉死亡提示
            TipManager.UIManager.DeadHintImageDestory();
            //瓶口变大
            TipManager.BottleManager.OnTriggerBall_IE();
        }

        if (collision.gameObject.CompareTag("obs"))
        {
            for (int i = 0; i < TipManager.GameManager.Obs.childCount; i++)
            {
                if (TipManager.GameManager.Obs.GetChild(i).GetComponent<Rigidbody>() != null)
                {
                    if (TipManager.GameManager.Obs.GetChild(i).position.x == collision.gameObject.transform.position.x ||
                        TipManager.GameManager.Obs.GetChild(i).position.y == collision.gameObject.transform.position.y)
                    {
                        TipManager.GameManager.Obs.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                }
            }
            count++;
            if (count >= 5)
            {
                return;
            }
        }

        //碰撞暂停另一个球的运动
        if (isHavingMontionBall && collision.gameObject.CompareTag("obs") &&
            collision.gameObject.GetComponent<MeshFilter>().sharedMesh.name.Equals("Sphere"))
        {
            collision.transform.DOPause();
        }

        if (collision.gameObject.CompareTag("obs") || collision.gameObject.CompareTag("net") ||
            collision.gameObject.CompareTag("bottle") || collision.gameObject.CompareTag("wall"))
        {
            if (TipManager.GameManager.CurGameState != GameState.Game)
            {
                return;
            }
            if (TipManager.BottleManager.IsAreadlyBingo == false)
            {
                //小球未落点进洞
                TipManager.BottleManager.IsHollowBall = false;
            }
        }



    }

    /// <summary>
    /// 判断当前关卡是否需要让障碍物物理化或者是让球运动化
    /// </summary>
    public void MotionRigidbody()
    {
        GameConfig gameConfig = TipManager.GameManager.FindMapConfigById(TipManager.GameManager.Map);
        Grade grade = gameConfig.FindGradeById(TipManager.GameManager.grade);
        isHavingMontionBall = false;
        for (int i = 0; i < grade.ballList.Count; i++)
        {

            if (grade.ballList[i].type == BallType.Obs && grade.ballList[i].isRigidbody && grade.ballList[i].isMotion)
            {
                isHavingMontionBall = true;
                TipManager.GameManager.Obs.GetChild(i - 2).gameObject.AddComponent<AnimBall>();
            }
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("net"))
        {
            mytime = 0;
        }
    }

    /// <summary>
    /// 触发器 Stay
    /// </summary>
    /// <param name="other"></param>
    public void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("net"))
        {
            //计时器
            mytime += Time.deltaTime / 1.5f;
            TipManager.BallManager.rigidbody.velocity = Vector3.Lerp(
                new Vector3(TipManager.BallManager.rigidbody.velocity.x, TipManager.BallManager.rigidbody.velocity.y,
                    0), new Vector3(0, 1, 0), mytime / 1.3f);
            if (mytime >= 1.3f)
            {
                TipManager.BallManager.isMayTouch = true;
                TipManager.BallManager.isOpen = false;//小球没有在网上之前不可拉拽
                mytime = 0;
                TipManager.BallManager.Ball.GetComponent<Rigidbody>().isKinematic = true;
                TipManager.BallManager.Ball.transform.DOMove(other.gameObject.transform.position, 0.7f)
                    .SetEase(Ease.InFlash).OnComplete(() =>
                    {
                        mytime = 0;
                        TipManager.BallManager.IsAddForce = false;
                        TipManager.BallManager.IsControllerBallMove = false;
                        //击球进洞 去掉死亡提示
                        TipManager.UIManager.DeadHintImageDestory();
                        if (TipManager.UIManager.isUseBombController == false)
                        {
                            TipManager.GameManager.UpdateHp_Bomb_Grade(UIState.Hp, true);
                        }

                        if (TipManager.BottleManager.isInReward)
                        {
                            TipManager.UIManager.MadeRewardGrade(RewardType.QuitAndPass);
                            TipManager.BallManager.isOpen = false;
                        }
                        TipManager.BallManager.Ball.transform.DOScale(new Vector3(0, 0, 0), 0.5f).SetEase(Ease.Flash).OnComplete(() =>
                        {
                            mytime = 0;
                            TipManager.BallManager.Ball.SetActive(false);
                            TipManager.BallManager.ControllerEffect(true);
                            TipManager.BallManager.Ball.transform.localPosition = TipManager.BallManager.BallPosCon();
                            TipManager.BallManager.Ball.SetActive(true);
                            TipManager.BallManager.Ball.GetComponent<Rigidbody>().isKinematic = false;
                            DefaultPos_Physics();
                            TipManager.BallManager.Ball.transform.DOScale(new Vector3(2f, 2f, 2f), 0.5f).SetEase(Ease.Flash).OnComplete(() =>
                            {
                                //改正可以上(摄像机范围外小球移动问题)
                                TipManager.BallManager.isOpen = true;
                            });
                        });
                    });
            }
        }

    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("UP") && !nameAttry.Contains(other.gameObject.tag))
        {
            nameAttry.Add(other.gameObject.tag);
        }

        if (other.gameObject.CompareTag("DOWN"))
        {
            if (!nameAttry.Contains(other.gameObject.tag))
            {
                nameAttry.Add(other.gameObject.tag);
            }

            if (nameAttry.Count >= 2 && nameAttry[0].Equals("UP"))
            {
                TipManager.BottleManager.IsAreadlyBingo = true;
                TipManager.BottleManager.FaceDotween(FaceState.SMILE);
                TipManager.BallManager.isStart = false;
                TipManager.BallManager.faceTime = 0;
                nameAttry.Clear();
                TipManager.BallManager.IsAddForce = false;
                TipManager.BallManager.IsControllerBallMove = false;
                //击球进洞 去掉死亡提示
                TipManager.UIManager.DeadHintImageDestory();
                TipManager.BottleManager.BasketBall();
            }
            else
            {
                nameAttry.Clear();
            }
        }

        //触发传送门
        if (other.gameObject.CompareTag("Portal"))
        {
            TipManager.BallManager.isMove = true;
            TipManager.GameManager.mode = Mode.None; //显示第二个传送门
            TipManager.BallManager.Portal();
        }
    }

    /*************************************************************************************/

    /// <summary>
    /// 球恢复到本身的物理参数
    /// </summary>
    public void DefaultPos_Physics()
    {
        Rid.mass = 1.5f;

        TipManager.BallManager.isMove = true;
    }


}
