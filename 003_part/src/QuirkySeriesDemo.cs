using UnityEngine;

/// <summary>
/// Script for Quirky Series Demo scene.
/// </summary>
public class QuirkySeriesDemo : MonoBehaviour
{
    /// <summary>
    /// Set next animal.
    /// </summary>
    public void NextAnimal()
    {
    }
    /// <summary>
    /// Set previous animal.
    /// </summary>
    public void PrevAnimal()
    {
    }
    /// <summary>
    /// Change animal.
    /// </summary>
    public void ChangeAnimal()
    {
    }
    /// <summary>
    /// Set next animation.
    /// </summary>
    public void NextAnimation()
    {
    }
    /// <summary>
    /// Set previous animation.
    /// </summary>
    public void PrevAnimation()
    {
    }
    /// <summary>
    /// Change animation.
    /// </summary>
    public void ChangeAnimation()
    {
    }
    /// <summary>
    /// Set next shapekey.
    /// </summary>
    public void NextShapekey()
    {
    }
    /// <summary>
    /// Set previous shapekey.
    /// </summary>
    public void PrevShapekey()
    {
    }
    /// <summary>
    /// Change shapekey.
    /// </summary>
    public void ChangeShapekey()
    {
    }
    /// <summary>
    /// Go to URL function.
    /// </summary>
    /// <param name="URL">URL.</param>
    public void GoToWebsite(string URL)
    {
    }
}
