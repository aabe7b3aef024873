using UnityEngine;

/// <summary>
/// Empty MonoBehaviour; it defines no fields or methods of its own.
/// </summary>
public class Attacker : MonoBehaviour
{
}
