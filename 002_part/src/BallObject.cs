using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// RequireComponent keeps a Rigidbody on every ball, including subclasses such as BallAnimal.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public class BallObject : MonoBehaviour
{
    /// <summary>
    /// Initialised here so the list is never null before anything adds to it.
    /// </summary>
    public List<Vector3> positions = new List<Vector3>();

    /// <summary>
    /// Only this class can set IsShot; other scripts may only read it.
    /// </summary>
    public bool IsShot { get; private set; }

    public bool IsGround { get; private set; }
}
