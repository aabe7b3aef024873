using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class Player : MonoBehaviour
{
    /// <summary>
    /// Header attributes only label fields in the Inspector; public fields serialize without
    /// SerializeField.
    /// </summary>
    [SerializeField, Header("회전 감도")]
    public float rotateSpeed;

    [SerializeField, Header("거리")]
    public float targetDistance;

    [SerializeField, Header("최소 파워")]
    public float minPower;

    /// <summary>
    /// Expected to be at least minPower so the two bound a usable range.
    /// </summary>
    [SerializeField, Header("최대 파워")]
    public float maxPower;

    [SerializeField, Header("파워 딜레이")]
    public float powerDelay;

    [SerializeField, Header("미니맵 아이콘 각도")]
    public float iconAngle;

    [SerializeField]
    public AudioSource shotEffectSound;

    public Transform icon;

    public Camera targetCamera;

    public Transform giveText;

    public GameObject walkSound;

    /// <summary>
    /// Public field serialized by Unity under the name a.
    /// </summary>
    public Vector3 a;
}
