using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 게임 플레이어가 조작하는 공용 스크립트.
/// 골프공, 파칭코 공, 포탄 등 공 역할을 하는 것은 모두 이 스크립트를 사용해야 한다.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public partial class BallObject : MonoBehaviour
{
    /// <summary>
    /// Never exits, so the path keeps growing and ground checks continue for the object's whole
    /// lifetime.
    /// </summary>
    IEnumerator DoMove(Vector3 velocity)
    {
        var rigidbody = GetComponent<Rigidbody>();
        rigidbody.useGravity = true;
        // Impulse applies velocity as an instant momentum change, so the resulting speed is
        // velocity divided by the Rigidbody's mass.
        rigidbody.AddForce(velocity, ForceMode.Impulse);
        while (true)
        {
            // Sampled before the frame wait so the ground transition is seen once per landing.
            var wasGround = IsGround;

            yield return new WaitForEndOfFrame();

            // A point is stored only after moving more than 0.1 units from the last one, e.g. a
            // 0.05 step is skipped. The first point is always stored.
            if (positions.Count == 0 || (positions.Count > 0 && (transform.position - positions[positions.Count - 1]).magnitude > 0.1f))
            {
                positions.Add(transform.position);
            }

            // 땅에 접촉한 상황
            if (wasGround == false && IsGround)
            {
                // Fires only on an air-to-ground change, not on every grounded frame.
                OnGroundEnter();
            }
        }
    }
}
