using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public partial class BallObject : MonoBehaviour
{
    private Rigidbody _rigidbody;
    /// <summary>
    /// 처음 발사 후에 true
    /// Only this class can set IsShot; other scripts may only read it.
    /// </summary>
    public bool IsShot { get; private set; } = false;
    /// <summary>
    /// 땅에 닿으면마다 true, 공중에 뜨면 false
    /// </summary>
    public bool IsGround => !IsShot;

    private void Awake()
    {
        IsShot = false;
        _rigidbody = GetComponent<Rigidbody>();
    }

    private void Start()
    {
        positions = new List<Vector3>();
        positions.Add(transform.position);
    }

    /// <summary>
    /// 결정된 세기와 방향으로 공이 움직인다.
    /// </summary>
    /// <param name="velocity">공이 움직이는 백터</param>
    public void Throw(Vector3 velocity)
    {
        OnThrow();
        StartCoroutine(coThrow(velocity));
    }

    /// <summary>
    /// IsShot turns true only after 0.2 s, so contact with the ground at launch does not count as a
    /// landing.
    /// </summary>
    private IEnumerator coThrow(Vector3 velocity)
    {
        _rigidbody.isKinematic = false;
        _rigidbody.AddForce(velocity, ForceMode.VelocityChange);
        _rigidbody.AddRelativeTorque(velocity.normalized * 20f);
        yield return new WaitForSeconds(0.2f);
        IsShot = true;
    }

    private void OnCollisionEnter(Collision other)
    {
        // Only the first ground contact per throw is recorded, because IsShot is cleared here.
        if (IsShot)
        {
            if (other.gameObject.CompareTag("Ground"))
            {
                IsShot = false;
                Debug.Log("Test");
                OnGroundEnter();
                positions.Add(transform.position);
            }
        }
    }

    protected virtual void OnThrow() { }
    protected virtual void OnGroundEnter() { }
}
