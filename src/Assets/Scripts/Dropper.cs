using UnityEngine;

public class Dropper : MonoBehaviour
{

    MeshRenderer renderer;
    Rigidbody rigidbody;
    [SerializeField] float neededTime=3.0f;


    // Start is called before the first frame update
    void Start()
    {
        renderer = GetComponent<MeshRenderer>();
        rigidbody = GetComponent<Rigidbody>();
        renderer.enabled = false;
        rigidbody.useGravity = false;
        // Turns the delay into an absolute time: with the default 3 and a start at 0.5s, the
        // object drops at 3.5s.
        neededTime += Time.time;
    }


    // Update is called once per frame
    void Update()

    {
        if(Time.time>neededTime)
        {
            rigidbody.useGravity = true;
            renderer.enabled = true;
        }
    }
}
