using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 활성화/비활성화 UI 중계
/// </summary>
public class UIManager : MonoBehaviour
{
}
