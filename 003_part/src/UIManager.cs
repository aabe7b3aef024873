using UnityEngine;

public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Backing field for Instance; Instance returns null until it is stored.
    /// </summary>
    private static UIManager _instance;
    public static UIManager Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// Awake runs before any Start, so setup done here is in place for other scripts' Start.
    /// </summary>
    public void Awake()
    {
    }

    public void EnableMetrics()
    {
    }

    public void DisableMetrics()
    {
    }

    public void EnableLineRenderers()
    {
    }

    public void DisableLineRenderers()
    {
    }

    public void EnableTextures()
    {
    }

    public void DisableTextures()
    {
    }
}
