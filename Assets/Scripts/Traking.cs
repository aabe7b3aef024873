/*
 * In each LateUpdate with a Target set, moves onto the target, clears the trail and has
 * GameManager draw a line to it. With Target null it does nothing.
 */
using UnityEngine;

public class Traking : MonoBehaviour
{
    public Transform Target { get; set; }
    private GameManager _gameManager;
    TrailRenderer trailRenderer;

    private void Awake()
    {
        _gameManager = FindObjectOfType<GameManager>();

        trailRenderer = GetComponentInChildren<TrailRenderer>();
    }

    private void LateUpdate()
    {
        if (Target != null)
        {
            transform.position = Target.transform.position;
            trailRenderer.Clear();
            _gameManager.DrawLine(Target);
        }
    }
}
