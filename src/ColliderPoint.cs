/*
 * Checks trigger entries for a collider tagged Player; the matching branch takes no action.
 */
using UnityEngine;

public class ColliderPoint : MonoBehaviour {
    
    //Ball
    public void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
        }
    }
}
