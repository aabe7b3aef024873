using UnityEngine;

public partial class LineLenderers : MonoBehaviour
{
    /// <summary>
    /// 궤적 형태의 선 렌더러 참조
    /// </summary>
    public LineRenderer curveLineRenderer;

    /// <summary>
    /// 라인 마지막 끝점 Circle 표시
    /// </summary>
    public GameObject pivotGameObject;
}
