/*
 * Turns this object red when the Player collides with it.
 */
using UnityEngine;

public class ObjectHit : MonoBehaviour
{
    private void OnCollisionEnter(Collision other)
    {
        //when ball hit the balls
        if(other.gameObject.CompareTag("Player"))
        {
            GetComponent<MeshRenderer>().material.color = Color.red;
            // Scorer skips collisions with objects that carry this tag.
            gameObject.tag = "iGotHit";
        }

    }
}
