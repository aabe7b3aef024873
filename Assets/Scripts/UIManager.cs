/*
 * Keeps the last-awakened instance as a static handle and lets other scripts toggle the metrics
 * object, the line renderer object and both clear cameras on or off.
 */
using UnityEngine;

/// <summary>
/// 활성화/비활성화 UI 중계
/// </summary>
public class UIManager : MonoBehaviour
{
    private static UIManager _instance;
    /// <summary>
    /// Null until an instance's Awake has run; a later Awake replaces it.
    /// </summary>
    public static UIManager Instance
    {
        get { return _instance; }
    }

    // A hidden object can't be found again, so each is kept from Awake.
    private MetricsController _metrics;
    private LineLenderers _lineLenderers;
    private ClearCamera _clearCamera;

    public void Awake()
    {
        _instance = this;
        _metrics = FindObjectOfType<MetricsController>();
        _lineLenderers = FindObjectOfType<LineLenderers>();
        _clearCamera = FindObjectOfType<ClearCamera>();
    }

    /// <summary>
    /// Each toggle acts on the whole GameObject holding the component found in Awake.
    /// </summary>
    public void EnableMetrics()
    {
        _metrics.gameObject.SetActive(true);
    }

    public void DisableMetrics()
    {
        _metrics.gameObject.SetActive(false);
    }

    public void EnableLineRenderers()
    {
        _lineLenderers.gameObject.SetActive(true);
    }

    public void DisableLineRenderers()
    {
        _lineLenderers.gameObject.SetActive(false);
    }

    /// <summary>
    /// Toggles the two camera objects, not the ClearCamera holder; GameManager.GameClear calls this
    /// when the course is cleared.
    /// </summary>
    public void EnableTextures()
    {
        _clearCamera.forwardCamera.gameObject.SetActive(true);
        _clearCamera.backwardCamera.gameObject.SetActive(true);
    }

    public void DisableTextures()
    {
        _clearCamera.forwardCamera.gameObject.SetActive(false);
        _clearCamera.backwardCamera.gameObject.SetActive(false);
    }
}
