using UnityEngine;

/// <summary>
/// RequireComponent makes Unity add an AudioSource when this is attached, and blocks removing it.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class BallAnimal : BallObject
{
    [SerializeField] protected Animator _anim;
    [SerializeField] protected AudioSource _audio;
    [SerializeField] protected AudioClip[] _audioHit;
    [SerializeField] protected ParticleSystem _effectHit;

    /// <summary>
    /// Hurt clips and effect are kept apart from the hit ones above.
    /// </summary>
    [SerializeField] protected AudioClip[] _audioHurt;
    [SerializeField] protected ParticleSystem _effectHurt;
}
