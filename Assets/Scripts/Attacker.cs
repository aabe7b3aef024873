using UnityEngine;

public class Attacker : MonoBehaviour
{
    /// <summary>
    /// Public so UI events or other scripts can call it.
    /// The model's "shoot" animation event: starts the throw of the player this model belongs to.
    /// </summary>
    public void Shoot()
    {
        Player player = GetComponentInParent<Player>();
        StartCoroutine(player.Shoot());
    }
}
