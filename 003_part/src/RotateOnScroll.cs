using UnityEngine;

public class RotateOnScroll : MonoBehaviour
{
    /// <summary>
    /// Scroll-driven rotation rate.
    /// </summary>
    public float rotationSpeed;
}
