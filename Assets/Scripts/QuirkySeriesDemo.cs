using UnityEngine;

/// <summary>
/// Script for Quirky Series Demo scene.
/// </summary>
public class QuirkySeriesDemo : MonoBehaviour
{
    public GameObject[] animals;
    public string[] animations;
    public int animalIndex;
    public int animationIndex;
    public int shapekeyIndex;

    /// <summary>
    /// Set next animal.
    /// </summary>
    public void NextAnimal()
    {
        animalIndex = (animalIndex + 1) % animals.Length;
        ChangeAnimal();
    }
    /// <summary>
    /// Set previous animal.
    /// </summary>
    public void PrevAnimal()
    {
        animalIndex = (animalIndex + animals.Length - 1) % animals.Length;
        ChangeAnimal();
    }
    /// <summary>
    /// Change animal.
    /// </summary>
    public void ChangeAnimal()
    {
        for (int i = 0; i < animals.Length; i++)
        {
            animals[i].SetActive(i == animalIndex);
        }
    }
    /// <summary>
    /// Set next animation.
    /// </summary>
    public void NextAnimation()
    {
        animationIndex = (animationIndex + 1) % animations.Length;
        ChangeAnimation();
    }
    /// <summary>
    /// Set previous animation.
    /// </summary>
    public void PrevAnimation()
    {
        animationIndex = (animationIndex + animations.Length - 1) % animations.Length;
        ChangeAnimation();
    }
    /// <summary>
    /// Change animation.
    /// </summary>
    public void ChangeAnimation()
    {
        animals[animalIndex].GetComponentInChildren<Animator>().Play(animations[animationIndex]);
    }
    /// <summary>
    /// Set next shapekey.
    /// </summary>
    public void NextShapekey()
    {
        int count = Shapekeys().sharedMesh.blendShapeCount;
        shapekeyIndex = (shapekeyIndex + 1) % count;
        ChangeShapekey();
    }
    /// <summary>
    /// Set previous shapekey.
    /// </summary>
    public void PrevShapekey()
    {
        int count = Shapekeys().sharedMesh.blendShapeCount;
        shapekeyIndex = (shapekeyIndex + count - 1) % count;
        ChangeShapekey();
    }
    /// <summary>
    /// Change shapekey.
    /// </summary>
    public void ChangeShapekey()
    {
        SkinnedMeshRenderer shapekeys = Shapekeys();
        for (int i = 0; i < shapekeys.sharedMesh.blendShapeCount; i++)
        {
            shapekeys.SetBlendShapeWeight(i, i == shapekeyIndex ? 100f : 0f);
        }
    }
    /// <summary>
    /// Go to URL function.
    /// </summary>
    /// <param name="URL">URL.</param>
    public void GoToWebsite(string URL)
    {
        Application.OpenURL(URL);
    }

    private SkinnedMeshRenderer Shapekeys()
    {
        return animals[animalIndex].GetComponentInChildren<SkinnedMeshRenderer>();
    }
}
