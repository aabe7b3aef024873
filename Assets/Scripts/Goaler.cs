using System.Collections.Generic;
using UnityEngine;

public class Goaler : MonoBehaviour
{
    /// <summary>
    /// Tag string to match against other objects.
    /// Tag string compared as typed; an empty value matches no tag.
    /// </summary>
    public string targetTag = "Player";
    public int score = 0;

    /// <summary>
    /// 공식적으로 Rigidbody에 부딪혔을 때 사용하는 이벤트
    /// </summary>
    /// <param name="col">Rigidbody기준 충돌체의 정보</param>
    private void OnTriggerEnter(Collider col)
    {
        Debug.Log("Collision detected");
        if (string.IsNullOrEmpty(col.gameObject.tag))
        {
            Debug.Log("No tag found");
            return;
        }

        // With the default targetTag "Player", only this block runs for that collider. The object
        // with targetTag is expected to carry a BallObject, whose recorded path ends at the goal.
        if(col.gameObject.CompareTag(targetTag))
        {
            FindObjectOfType<GameManager>().GameClear();
            OnTargetEnter(col.gameObject);

            BallObject script = col.transform.GetComponent<BallObject>();
            script.positions.Add(transform.position);
            MetricsController.Instance.RenderResult(script.positions);
        }
        else if(col.gameObject.CompareTag("Player"))
        {
            FindObjectOfType<GameManager>().GameClear();
            OnTargetEnter(col.gameObject);
            
            // Two copies of the goal position give a path with a single point.
            MetricsController.Instance.RenderResult(new List<Vector3>()
            {
                transform.position,
                transform.position,
            });
        }
    }

    private void OnTargetEnter(GameObject obj)
    {
        Debug.Log("Hit: " + obj.transform.name + " (Collision)");
    }
}
