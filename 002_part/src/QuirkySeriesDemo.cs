using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empty MonoBehaviour; attaching it adds no behaviour to a GameObject.
/// </summary>
public class QuirkySeriesDemo : MonoBehaviour
{
}
