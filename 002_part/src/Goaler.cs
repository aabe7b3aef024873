using UnityEngine;

public class Goaler : MonoBehaviour
{
    /// <summary>
    /// Tag string compared as typed; an empty value matches no tag.
    /// </summary>
    public string targetTag;

    public int score = 0;
}
