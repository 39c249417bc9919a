using UnityEngine;

public class Spinner : MonoBehaviour
{   
    float currentRotationSpeed;
    [SerializeField] float rotationSpeed = 30.0f;
    [SerializeField] float xAngle;
    [SerializeField] float yAngle;
    [SerializeField] float zAngle;
    // Start is called before the first frame update
    void Start()
    {
        currentRotationSpeed = rotationSpeed;
    }

    // Update is called once per frame
    void Update()
    {
        // Rotation halts whenever time scale is 0, as set by the menu and finish panels.
        if (Time.timeScale == 0)
        {
            currentRotationSpeed = 0.0f;
        }
        else currentRotationSpeed = rotationSpeed;
        // The angles act as per-axis weights: yAngle 1 at speed 30 turns 30 degrees per second
        // about y.
        transform.Rotate(xAngle * currentRotationSpeed * Time.deltaTime, yAngle * currentRotationSpeed * Time.deltaTime, zAngle * currentRotationSpeed * Time.deltaTime);
    }
}
