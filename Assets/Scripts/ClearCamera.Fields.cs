/*
 * Stores a camera size value and forward and backward Camera references.
 */
using UnityEngine;

public partial class ClearCamera : MonoBehaviour
{   
    public float cameraSize;
    public Camera forwardCamera;
    public Camera backwardCamera;
}
