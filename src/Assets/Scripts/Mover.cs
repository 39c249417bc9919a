using UnityEngine;

public class Mover : MonoBehaviour
{
    [SerializeField] float moveSpeed=10.0f;
    // Start is called before the first frame update
    void Start()
    {
        PrintInstruction();
    }

    // Update is called once per frame
    void Update()
    {
        MoveSet();
    }

    void PrintInstruction()
    {
        Debug.Log("Welcome to the game");
    }

    void MoveSet()
    {
        // Axis input runs from -1 to 1, so full input moves moveSpeed units per second: 10 × 0.02s
        // frame = 0.2 units.
        float xValue = Input.GetAxis("Horizontal") * Time.deltaTime * moveSpeed;
        float zValue = Input.GetAxis("Vertical") * Time.deltaTime * moveSpeed;
        // Translate uses local axes by default, so movement follows the object's rotation.
        transform.Translate(xValue, 0, zValue);
    }
}
