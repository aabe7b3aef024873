using UnityEngine;

public class Traking : MonoBehaviour
{
    /// <summary>
    /// Target can be set at any time, from any script.
    /// </summary>
    public Transform Target
    {
        get;
        set;
    }
}
