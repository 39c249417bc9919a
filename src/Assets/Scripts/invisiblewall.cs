/*
 * When an object tagged Player enters this trigger, the script drops fifteen assigned objects into
 * view by turning on gravity in each Rigidbody and enabling each MeshRenderer. This only has a
 * visible effect if those objects start weightless and hidden, which is the state Dropper sets in
 * Start. Here the release comes from the Player's arrival rather than from a timer.
 */
using UnityEngine;

public class invisiblewall : MonoBehaviour
{

    /// <summary>
    /// All fifteen fields must be assigned in the Inspector, and each object needs a Rigidbody and
    /// a MeshRenderer. A missing one throws inside OnTriggerEnter and halts the releases after it.
    /// </summary>
    [SerializeField] GameObject Balls;
    [SerializeField] GameObject Balls1;
    [SerializeField] GameObject Balls2;
    [SerializeField] GameObject Balls3;
    [SerializeField] GameObject Balls4;
    [SerializeField] GameObject Balls5;
    [SerializeField] GameObject Balls6;
    [SerializeField] GameObject Balls7;
    [SerializeField] GameObject Balls8;
    [SerializeField] GameObject Balls9;
    [SerializeField] GameObject Balls0;
    [SerializeField] GameObject Balls10;
    [SerializeField] GameObject Balls11;
    [SerializeField] GameObject Balls12;
    [SerializeField] GameObject Balls13;

    // Start is called before the first frame update
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Unity calls this only if this collider is a trigger and at least one side has a Rigidbody.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // Colliders without the Player tag pass through without effect.
        if(other.gameObject.tag=="Player")
            {
            Debug.Log("Trigger activated");
            //call all the balls
            Balls.GetComponent<Rigidbody>().useGravity = true;
            Balls.GetComponent<MeshRenderer>().enabled=true;

            // Balls0 is released second, but every release happens in the same call, so the order
            // does not affect timing.
            Balls0.GetComponent<Rigidbody>().useGravity = true;
            Balls0.GetComponent<MeshRenderer>().enabled = true;

            Balls1.GetComponent<Rigidbody>().useGravity = true;
            Balls1.GetComponent<MeshRenderer>().enabled = true;

            Balls2.GetComponent<Rigidbody>().useGravity = true;
            Balls2.GetComponent<MeshRenderer>().enabled = true;

            Balls3.GetComponent<Rigidbody>().useGravity = true;
            Balls3.GetComponent<MeshRenderer>().enabled = true;

            Balls4.GetComponent<Rigidbody>().useGravity = true;
            Balls4.GetComponent<MeshRenderer>().enabled = true;

            Balls5.GetComponent<Rigidbody>().useGravity = true;
            Balls5.GetComponent<MeshRenderer>().enabled = true;

            Balls6.GetComponent<Rigidbody>().useGravity = true;
            Balls6.GetComponent<MeshRenderer>().enabled = true;

            Balls7.GetComponent<Rigidbody>().useGravity = true;
            Balls7.GetComponent<MeshRenderer>().enabled = true;

            Balls8.GetComponent<Rigidbody>().useGravity = true;
            Balls8.GetComponent<MeshRenderer>().enabled = true;

            Balls9.GetComponent<Rigidbody>().useGravity = true;
            Balls9.GetComponent<MeshRenderer>().enabled = true;

            Balls10.GetComponent<Rigidbody>().useGravity = true;
            Balls10.GetComponent<MeshRenderer>().enabled = true;

            Balls11.GetComponent<Rigidbody>().useGravity = true;
            Balls11.GetComponent<MeshRenderer>().enabled = true;

            Balls12.GetComponent<Rigidbody>().useGravity = true;
            Balls12.GetComponent<MeshRenderer>().enabled = true;

            Balls13.GetComponent<Rigidbody>().useGravity = true;
            // Entering again repeats the same assignments, so later entries change nothing.
            Balls13.GetComponent<MeshRenderer>().enabled = true;
        }
    }

}
