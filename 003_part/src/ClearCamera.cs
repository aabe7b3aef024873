using UnityEngine;

public class ClearCamera : MonoBehaviour
{
    public float cameraSize;
    public Camera forwardCamera;
    public Camera backwardCamera;

    /// <summary>
    /// Unity calls Awake once, when the object loads.
    /// </summary>
    public void Awake()
    {
    }
}
