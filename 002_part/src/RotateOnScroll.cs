using UnityEngine;

public class RotateOnScroll : MonoBehaviour
{
    /// <summary>
    /// Default 1 is a plain multiplier with no unit implied.
    /// </summary>
    public float rotationSpeed = 1f;
}
