using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// RequireComponent keeps a Rigidbody on every ball, including subclasses such as BallAnimal.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public partial class BallObject : MonoBehaviour
{
    /// <summary>
    /// Ordered path: the start position, then one point per ground landing after a throw. Goaler
    /// adds the goal position at the end.
    /// Initialised here so the list is never null before anything adds to it.
    /// </summary>
    public List<Vector3> positions = new List<Vector3>();
}
