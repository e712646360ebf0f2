/*
 * Stops this object's DOTween animations when it hits an object tagged "obs", and removes this
 * component once the object is disabled.
 */
using UnityEngine;
using DG.Tweening;
/// <summary>
/// 动画掉落的球管理器
/// </summary>
public class AnimBall : MonoBehaviour
{
    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("obs"))
        {
            transform.DOPause();
        }
    }

    private void OnDisable()
    {
        Destroy(GetComponent<AnimBall>());
    }
}
