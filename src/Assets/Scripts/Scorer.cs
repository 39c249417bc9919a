/*
 * Counts collisions with objects not tagged "iGotHit" and shows the running total in the text of
 * point's first child.
 */
using UnityEngine;
using TMPro;

public class Scorer : MonoBehaviour
{
   float hitCounter = 0;
   public GameObject point;

   private void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.tag!="iGotHit")
        {
            hitCounter++;
            Debug.Log("You bumped onto this " + hitCounter + " times");

            // Child index 0 of point must hold a TextMeshProUGUI.
            point.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "Well Done!\n" + " Points:" + hitCounter;
        }
}
}
