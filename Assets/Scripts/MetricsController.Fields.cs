using TMPro;
using UnityEngine;

/// <summary>
/// Holds the UI references and counters for the in-game HUD and the final score summary.
/// </summary>
public partial class MetricsController : MonoBehaviour
{
    /// <summary>
    /// 홀 텍스트 컴포넌트 참조
    /// </summary>
    public TextMeshProUGUI holeNameTextComponent;

    /// <summary>
    /// 골 횟수 텍스트 컴포넌트 참조
    /// </summary>
    public TextMeshProUGUI goalHitTextComponent;

    /// <summary>
    /// 목표 까지 거리 텍스트 컴포넌트 참조
    /// </summary>
    public TextMeshProUGUI distanceTextComponent;

    /// <summary>
    /// 남은 공 횟수 텍스트 컴포넌트 참조
    /// </summary>
    public TextMeshProUGUI leftHitTextComponent;

    /// <summary>
    /// "You suck" 표시 Game Object
    /// </summary>
    public GameObject youSuckPanelGameObject;

    /// <summary>
    /// 타수 결과 Game Object
    /// </summary>
    public GameObject strokeSeriesGameObject;

    /// <summary>
    /// 거리 결과 Game Object
    /// </summary>
    public GameObject distanceSeriesGameObject;

    /// <summary>
    /// 점수 결과 Game Object
    /// </summary>
    public GameObject scoreSeriesGameObject;

    /// <summary>
    /// 총 게임 결과 Game Object
    /// </summary>
    public GameObject wholeScoreGameObject;

    /// <summary>
    /// 타격 횟수
    /// </summary>
    public int goalHitCount = 10;

    /// <summary>
    /// 스코어 계산
    /// </summary>
    public int scoreModify = 0;

    /// <summary>
    /// You suck 표시 형식
    /// </summary>
    public int failScroeNum = 10;
}
