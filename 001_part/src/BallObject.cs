using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class BallObject : MonoBehaviour
{
    /// <summary>
    /// Ordered path: the start position, then one point per ground landing after a throw. Goaler
    /// adds the goal position at the end.
    /// </summary>
    public List<Vector3> positions;
    private Rigidbody _rigidbody;
    public bool IsShot { get; private set; } = false;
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
