using System.Collections;
using UnityEngine;

public class Player : MonoBehaviour
{
    /// <summary>
    /// Header texts label the fields in the Inspector as rotation sensitivity, distance, minimum
    /// power, maximum power, power delay and minimap icon angle.
    /// </summary>
    [SerializeField]
    [Header("회전 감도")]
    public float rotateSpeed;
    [SerializeField]
    [Header("거리")]
    public float targetDistance;
    [SerializeField]
    [Header("최소 파워")]
    public float minPower;
    [SerializeField]
    [Header("최대 파워")]
    public float maxPower;
    [SerializeField]
    [Header("파워 딜레이")]
    public float powerDelay;
    [SerializeField]
    [Header("미니맵 아이콘 각도")]
    public float iconAngle;
    [SerializeField]
    public AudioSource shotEffectSound;
    public Transform icon;
    public Camera targetCamera;
    public Transform giveText;
    public GameObject walkSound;
    public Vector3 a;

    /// <summary>
    /// Coroutine; start it with StartCoroutine, since calling it directly runs nothing.
    /// </summary>
    public IEnumerator Shoot()
    {
        yield return null;
    }

    public void SetTarget()
    {
    }

    public void Unlock()
    {
    }
}
