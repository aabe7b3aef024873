using UnityEngine;

public class RotateOnScroll : MonoBehaviour
{
    /// <summary>
    /// Scroll-driven rotation rate.
    /// Default 1 is a plain multiplier with no unit implied.
    /// </summary>
    public float rotationSpeed = 1f;

    private void Update()
    {
        transform.Rotate(Vector3.up, Input.mouseScrollDelta.y * rotationSpeed);
    }
}
