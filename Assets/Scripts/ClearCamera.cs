/*
 * Gives both clear cameras the same orthographic size on Awake.
 */
using UnityEngine;

public partial class ClearCamera : MonoBehaviour
{
    public void Awake()
    {
        forwardCamera.orthographicSize = cameraSize;
        backwardCamera.orthographicSize = cameraSize;
    }
}
