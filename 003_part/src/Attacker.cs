using UnityEngine;

public class Attacker : MonoBehaviour
{
    /// <summary>
    /// Public so UI events or other scripts can call it.
    /// </summary>
    public void Shoot()
    {
    }
}
