/*
 * Carries the settings for one placed object as plain data: its position, rotation and scale, its
 * look and collision (material, render mesh, collider mesh, physics material, rigidbody and convex
 * flags), and optional DOTween move, shake and rotate settings plus clone, portal and net flags.
 * It holds no logic; System.Serializable lets Unity serialize it and show it in the Inspector when
 * it is a field of a serialized object.
 */
using UnityEngine;

[System.Serializable]
public class Ball
{
    [Header("摆放物体（位置）")]
    public UnityEngine.Vector3 transfrom;
    [Header("摆放物体（旋转）")]
    public UnityEngine.Vector3 rotation;
    [Header("摆放物体（尺寸）")]
    public UnityEngine.Vector3 scale;
    [Header("摆放物体（材质）")]
    public UnityEngine.Material material;
    [Header("摆放物体（模型）")]
    public UnityEngine.Mesh filter;
    [Header("摆放物体（网格碰撞）")]
    public UnityEngine.Mesh meshCollider;
    [Header("网格碰撞器尺寸")]
    public float meshColliderWidth;
    [Header("摆放物体（是否施加刚体属性）")]
    public bool isRigidbody;
    /// <summary>
    /// Headers made only of equals signs draw a divider in the Inspector between groups of
    /// settings.
    /// </summary>
    [Header("=================================================")]
    [Header("摆放物体是否运动")]
    public bool isMotion;
    [Header("动画属性(02-延迟)")]
    public float Duration;
    [Header("动画属性(05开始位置-)")]
    public UnityEngine.Vector3 sPostion;
    [Header("动画属性(04-To目标位置)")]
    public UnityEngine.Vector3 tPostion;
    [Header("=================================================")]
    [Header("摆放物体是否抖动")]
    public bool IsMyShake;
    [Header("动画属性(02-延迟)")]
    public float ShakeDuration;
    [Header("动画属性(04-To目标角度)")]
    public UnityEngine.Vector3 ShakeEndVector3;
    [Header("=================================================")]
    [Header("是否为克隆球")]
    public bool isClone;
    [Header("=================================================")]
    [Header("是否开启传送门")]
    public bool isPortal;
    [Header("=================================================")]
    [Header("是否蜘蛛网关卡")]
    public bool isNet;
    /// <summary>
    /// Has no Header of its own, so it appears under the net-level header above it.
    /// </summary>
    public UnityEngine.Vector3 Net_Obj;
    [Header("=================================================")]
    [Header("是否旋转")]
    public bool isRoate;
    [Header("旋转延迟")]
    public float roateDuration;
    [Header("旋转角度")]
    public UnityEngine.Vector3 roateRad;
    [Header("旋转角度")]
    public DG.Tweening.LoopType lookType;
    [Header("Convex")]
    public bool isConvex;
    [Header("物理材质")]
    public UnityEngine.PhysicMaterial PhysicMaterial;
    [Header("物体类型")]
    public BallType type = BallType.None;
    [Header("动画属性(01-运动方式)")]
    public DG.Tweening.Core.DOTweenAnimationType my = DG.Tweening.Core.DOTweenAnimationType.LocalMove;
    [Header("动画属性(03-Ease)")]
    public DG.Tweening.Ease ease = DG.Tweening.Ease.Linear;
    [Header("动画属性(01-运动方式)")]
    public DG.Tweening.Core.DOTweenAnimationType ShakeType = DG.Tweening.Core.DOTweenAnimationType.ShakeRotation;
    [Header("动画属性(03-Ease)")]
    public DG.Tweening.Ease ShakeEase = DG.Tweening.Ease.OutBounce;
    [Header("传送门类型")]
    public Portal portal = Portal.None;
    /// <summary>
    /// Copies its 18 arguments into fields one to one. Field initializers run before this body, so
    /// type, my, ease and portal end up with the passed values. Every field it does not take keeps
    /// its default: ShakeType stays ShakeRotation, ShakeEase stays OutBounce, the floats stay 0,
    /// the vectors stay zero, lookType keeps its zero value, the bools such as isRoate, isConvex,
    /// isClone and IsMyShake stay false, and PhysicMaterial stays null.
    /// </summary>
    public Ball(BallType typ, UnityEngine.Vector3 transfro, UnityEngine.Vector3 rotatio, UnityEngine.Vector3 scal, UnityEngine.Material mater, UnityEngine.Mesh fiMesh, UnityEngine.Mesh meshCollide, bool isRid, bool ismove, DG.Tweening.Core.DOTweenAnimationType my, float dur, UnityEngine.Vector3 tpos, DG.Tweening.Ease ease, bool isportal, Portal por, bool isnet, UnityEngine.Vector3 net, UnityEngine.Vector3 spostion)
    {
        type = typ;
        transfrom = transfro;
        rotation = rotatio;
        scale = scal;
        material = mater;
        filter = fiMesh;
        meshCollider = meshCollide;
        isRigidbody = isRid;
        isMotion = ismove;
        // The parameter my hides the field of the same name, and ease does the same below, so
        // this. is needed; without it the value would go back into the parameter and the field
        // would keep its initializer.
        this.my = my;
        Duration = dur;
        tPostion = tpos;
        this.ease = ease;
        isPortal = isportal;
        portal = por;
        isNet = isnet;
        Net_Obj = net;
        sPostion = spostion;
    }
}
