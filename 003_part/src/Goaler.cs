using UnityEngine;

public class Goaler : MonoBehaviour
{
    /// <summary>
    /// Tag string to match against other objects.
    /// </summary>
    public string targetTag;
    public int score;
}
