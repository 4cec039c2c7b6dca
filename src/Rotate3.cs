using UnityEngine;

/// <summary>
/// Turns the object around the world up axis while it is dragged with the mouse or a touch.
/// </summary>
public class Rotate3 : MonoBehaviour
{
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Unity only calls this when the object has a collider.
    /// </summary>
    private void OnMouseDrag()
    {
        // Mouse X is multiplied by Deg2Rad, which is about 0.01745. At speed -250 one unit of
        // mouse axis gives about -4.36 degrees of rotation.
        float rotationX = Input.GetAxis("Mouse X") * speed * Mathf.Deg2Rad;

        transform.Rotate(Vector3.up, rotationX);

    }
}
