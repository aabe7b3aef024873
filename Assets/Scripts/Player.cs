using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// isStop false means walking and looking. isStop true means holding an object, and then state 0 is
/// aiming, state 1 is charging power and state 2 is waiting for the thrown object.
/// </summary>
public class Player : MonoBehaviour
{
    [SerializeField,
     Header("이동 속도")]
    private float moveSpeed = 5f;
    [SerializeField,
     Header("달리기 속도")]
    private float runMoveSpeed = 10f;
    [SerializeField,
     Header("상하 각도 제한")]
    private float limitAngle=70;
    [SerializeField,
     Header("상하 각도 조준감도")]
    private float rotateYSpeed=70;
    [SerializeField,
     Header("회전 각도 조준감도")]
    private float rotateXSpeed=70;
    [SerializeField]
    public AudioSource shotEffectSound;
    /// <summary>
    /// Header attributes only label fields in the Inspector; public fields serialize without
    /// SerializeField.
    /// Header texts label the fields in the Inspector as rotation sensitivity, distance, minimum
    /// power, maximum power, power delay and minimap icon angle.
    /// </summary>
    [SerializeField,
     Header("회전 감도")]
    public float rotateSpeed = 5;
    [SerializeField,
     Header("거리")]
    public float targetDistance = 5;
    [SerializeField,
     Header("최소 파워")]
    public float minPower = 5;
    /// <summary>
    /// Expected to be at least minPower so the two bound a usable range.
    /// </summary>
    [SerializeField,
     Header("최대 파워")]
    public float maxPower = 155;
    [SerializeField,
     Header("파워 딜레이")]
    public float powerDelay = 3f;
    [SerializeField,
     Header("미니맵 아이콘 각도")]
    public float iconAngle = 3f;

    public Transform icon;
    public Camera targetCamera;
    
    private float angle = 0;
    public Transform giveText;
    private float targetAxisYAngle = 0;
    private LineRenderer lineRenderer;
    private CharacterController characterController;
    private GameObject target;
    public GameObject walkSound;

    private float mouseX, mouseY;
    private bool isStop = false;
    private Vector2 pastVector2;
    private Camera camera;
    private float time = 0;
    private int hitCount = 0;
    private Vector3 pos;
    private GameManager _gameManager;
    private int state = 0;
    /// <summary>
    /// Public field serialized by Unity under the name a.
    /// </summary>
    public Vector3 a;

    private void Awake()
    {
        isStop = false;
        pos = transform.position;
        camera = GetComponentInChildren<Camera>(true);
        _gameManager = FindObjectOfType<GameManager>();
        lineRenderer = GetComponentInChildren<LineRenderer>(true);
        characterController = GetComponent<CharacterController>();
    }

    private void Update()
    {
        if (_gameManager.isPlay == false)
        {
            // A zero vector still lets SimpleMove apply gravity while the round is not in play.
            characterController.SimpleMove(Vector3.zero);
            return;
        }

        if (isStop == false)
        {
            // 이동
            float x = Input.GetAxisRaw("Horizontal");
            float y = Input.GetAxisRaw("Vertical");
            Vector3 dir = Quaternion.AngleAxis(camera.transform.eulerAngles.y, Vector3.up) * new Vector3(x, 0, y);
            
            // The walk sound follows WASD only, although arrow keys also drive these axes.
            if(Input.GetKey(KeyCode.W) == true || Input.GetKey(KeyCode.S) == true || Input.GetKey(KeyCode.A) == true ||  Input.GetKey(KeyCode.D) == true)
            {
                if (!walkSound.GetComponent<AudioSource>().isPlaying)
                {
                    walkSound.GetComponent<AudioSource>().Play();
                }
            }
            else
               walkSound.GetComponent<AudioSource>().Stop();
                    
            
            
            characterController.SimpleMove(dir * (Input.GetKey(KeyCode.LeftShift) ? runMoveSpeed : moveSpeed));

            // 회전(조준)
            mouseX += Input.GetAxis("Mouse X") * rotateSpeed;
            // 파리미터로 들어온 값을 최소값 ~ 최대값 사이로 고정시켜주는 함수.
            mouseY = Mathf.Clamp(mouseY + Input.GetAxis("Mouse Y") * rotateSpeed, -limitAngle, limitAngle);

            // 시선 방향에 기반해서 매 프레임마다 지정된 오브젝트를 회전 시키기 위한 쿼터니언 변수.(쿼터니언 : 짐벌락, 벡터의 표현 정확도를 보완해주기 위해 설계된 수학의 한 부분.)
            Quaternion rotation = Quaternion.Euler(-mouseY, mouseX, 0);
            camera.transform.rotation = rotation;

            Transform trans = camera.transform;
            // The mask covers only the TransparentFX layer, so only objects on it can be picked
            // up. The sphere of radius 0.9 reaches targetDistance (default 5).
            int layerMask = (1 << LayerMask.NameToLayer("TransparentFX"));
            if (Physics.SphereCast(trans.position, 0.9f, trans.forward, out var hit, targetDistance, layerMask))
            {
                giveText.gameObject.SetActive(true);
                Vector3 lookRot = new Vector3(camera.transform.position.x, transform.position.y, camera.transform.position.z);
                target = hit.transform.gameObject;
                // The prompt floats 1 unit above the target and faces the camera at player height,
                // so it stays upright.
                giveText.transform.position = (target.transform.position + Vector3.up);
                giveText.transform.LookAt(lookRot);
                if (Input.GetKeyDown(KeyCode.E))
                {
                    // .. 물건 잡기.
                    targetAxisYAngle = camera.transform.eulerAngles.y;
                    isStop = true; 
                    // The player is moved by transform in state 0, so physics and the
                    // CharacterController are turned off until Unlock.
                    GetComponent<Rigidbody>().isKinematic = true;
                    FindObjectOfType<Traking>().Target = target.transform;
                    var targetRigidbody = hit.transform.GetComponent<Rigidbody>();
                    targetRigidbody.velocity = Vector3.zero;
                    targetRigidbody.angularVelocity = Vector3.zero;
                    // The held object stays kinematic until the next Throw. Cancelling with Unlock
                    // leaves it kinematic.
                    targetRigidbody.isKinematic = true;
                    state = 0;
                    // Must match the 150 points written by both preview loops.
                    lineRenderer.positionCount = 150;
                    characterController.enabled = false;
                    // 시점을 제한 시킨다.
                    camera.gameObject.SetActive(false);
                    lineRenderer.gameObject.SetActive(true);
                    targetCamera.gameObject.SetActive(true);
                    giveText.gameObject.SetActive(false);
                }
            }
            else
            {
                giveText.gameObject.SetActive(false);
            }
        }
        else
        {
            // 조준 전환 & 발사시 사용되는 부분.
            mouseX += Input.GetAxis("Mouse X") * rotateXSpeed;

            // E or the right mouse button cancels without throwing.
            if (Input.GetKeyDown(KeyCode.E) || Input.GetMouseButtonDown(1))
            {
                // 시점 정상화( 조준 종료 )
                isStop = false;
                lineRenderer.gameObject.SetActive(false);
                Unlock();
            }
            else 
            {
                SetTarget();
                
                if (state == 0)
                {
                    int pCount = 150;
                    Vector3 worldTargetPosition = target.transform.position;
                    // The launch angle is kept to 10–85 degrees. Near 90, tan and 1/cos² in
                    // getPreviewPos grow without bound.
                    angle = Mathf.Clamp(angle + Input.GetAxis("Mouse Y") * rotateYSpeed, 10, 85);
                    targetAxisYAngle += rotateXSpeed * Input.GetAxis("Mouse X");
                    Quaternion targetQuaternion = Quaternion.AngleAxis(targetAxisYAngle, Vector3.up);
                    characterController.enabled = false;
                    // Places the player around the held object, rotated by the aim yaw. a.z times
                    // (object width + 1) is a sideways offset, a.x is forward and a.y is up.
                    // Example: a = (0,0,1), width 1, yaw 0 puts the player 2 units toward -x.
                    transform.position = target.transform.position
                                         - targetQuaternion * ((Vector3.right * a.z) * (target.GetComponent<Collider>().bounds.size.x + 1)) + targetQuaternion * Vector3.forward * a.x + targetQuaternion * Vector3.up * a.y;
                    
                    
                    // Scrolling the offset with Time.time animates the line. Charging scrolls it
                    // the other way, five times faster.
                    lineRenderer.material.SetTextureOffset("_MainTex", Vector2.right * Time.time);
                    // 포물선 예측 궤도를 구하기 위한 반복 루프
                    for (int i = 0; i < pCount; i++)
                    {
                        // Points are spaced 1/1.2 units apart, so 150 points reach 149/1.2 ≈ 124
                        // units ahead.
                        float arrivedX = (i) / 1.2f;
                        // The -90 turns the local +x of the curve onto the yaw's forward
                        // direction, which is the direction Shoot launches along.
                        lineRenderer.SetPosition(i, worldTargetPosition +
                            Quaternion.AngleAxis(targetAxisYAngle -90, Vector3.up) * new Vector3(arrivedX, getPreviewPos(arrivedX, maxPower, angle)));
                    }

                    if (Input.GetMouseButtonDown(0))
                    {
                        time = 0;
                        state = 1;
                    }
                }
                else if(state == 1)
                {
                    if(Input.GetMouseButton(0))
                    {
                        time += Time.deltaTime;
                        Vector3 worldTargetPosition = target.transform.position;
                        // Power swings between minPower and maxPower with period 2·powerDelay.
                        // With the defaults 5/155/3: t=1.5 → 80, t=3 → 155, t=6 → 5.
                        float power = Mathf.PingPong(time, powerDelay) / powerDelay * (maxPower - minPower) + minPower;
                        lineRenderer.material.SetTextureOffset("_MainTex", Vector2.left * 5 * Time.time);
                        // 포물선 예측 궤도를 구하기 위한 반복 루프
                        for (int i = 0; i < 150; i++)
                        {
                            float arrivedX = (i) / 1.2f;
                            lineRenderer.SetPosition(i, worldTargetPosition +
                                Quaternion.AngleAxis(targetAxisYAngle - 90, Vector3.up) * new Vector3(arrivedX, getPreviewPos(arrivedX, power, angle)));
                        }
                    }
                    // Release only fires the "shoot" trigger; the launch itself is in Shoot.
                    if (Input.GetMouseButtonUp(0))
                    {
                        lineRenderer.gameObject.SetActive(false);
                        MetricsController.Instance.Hit();
                        GetComponentInChildren<Animator>().SetTrigger("shoot");
                        // 물건을 던짐.
                        // Neither aiming nor charging until Shoot ends, so a second release throws nothing.
                        state = 2;
                    }
                }
                characterController.SimpleMove(Vector3.zero);
            }
        }
    }

    private void LateUpdate()
    {

        icon.localEulerAngles = new Vector3(90,0,transform.eulerAngles.y - mouseX + iconAngle);
    }
    /// <summary>
    /// Rebuilds power from the same time value, so the launch matches the last preview if time has
    /// not changed since release. With VelocityChange, power acts as launch speed along the aimed
    /// pitch and yaw.
    /// Coroutine; start it with StartCoroutine, since calling it directly runs nothing.
    /// </summary>
    public IEnumerator Shoot()
    {
        float _angle = angle * Mathf.Deg2Rad;
        float power = Mathf.PingPong(time, powerDelay) / powerDelay * (maxPower - minPower) + minPower;
        Vector3 targetVelocity = Quaternion.AngleAxis(targetAxisYAngle, Vector3.up)
                                 * new Vector3(0, Mathf.Sin(_angle), Mathf.Cos(_angle));
        BallObject ballObject = target.GetComponent<BallObject>();
        ballObject.Throw(targetVelocity.normalized * power);
        shotEffectSound.PlayOneShot(shotEffectSound.clip);
        // Waits a fixed 1.5 s, then measures wherever the object is, even if it is still moving.
        yield return new WaitForSeconds(1.5f);
        // 일정시간 대기한 뒤 비교 ( 원래는 속도 및 회전 속도가 0이면 )

        var distance = Vector3.Distance(pos, target.transform.position);
        MetricsController.Instance.Put(distance);
        isStop = false;
        
        Unlock();
    }

    /// <summary>
    /// 지금까지의 데이터를 집어넣으면 전개 예상 좌표를 Y값으로 뽑아주는 함수.
    /// </summary>
    /// <param name="x">Z값</param>
    /// <param name="v">Power값</param>
    /// <param name="angle">각도</param>
    /// <returns></returns>
    private float getPreviewPos(float x, float v, float angle)
    {
        float _angle = Mathf.Deg2Rad * angle;
        float cos = Mathf.Cos(_angle);

        // Projectile height y = x·tanθ − g·x²/(2v²cos²θ) with g = 9.81 and no drag. Example: θ =
        // 45°, v = 10, x = 10 gives 10 − 9.81 = 0.19.
        return x * Mathf.Tan(_angle) - 9.81f * (x * x) / (2f * (v * v) * (cos * cos));
    }

    public void SetTarget()
    {
        // The first Animator in the children is the model that turns with the aim yaw.
        GameObject model = GetComponentInChildren<Animator>().gameObject;
        model.transform.eulerAngles = new Vector3(0,targetAxisYAngle,0);
    }

    /// <summary>
    /// Restores walking and the main camera. Hiding the line and resetting isStop are left to the
    /// caller.
    /// </summary>
    public void Unlock()
    {
        characterController.enabled = true;
        GetComponent<Rigidbody>().isKinematic = false;
        // 시점을 복구한다.
        camera.gameObject.SetActive(true);
        targetCamera.gameObject.SetActive(false);
    }
}
