/*
 * Adds feedback to the BallObject hooks. A throw plays the "Roll" state, a random hit clip and the
 * hit particles. A ground landing plays "Sit", a random hurt clip and the hurt particles.
 * Animations and particles restart through coroutines that reset them first and start them one
 * frame later.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Reset fills _audio from this required AudioSource; PlaySound still skips the clip if _audio is
/// left empty.
/// RequireComponent makes Unity add an AudioSource when this is attached, and blocks removing it.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public partial class BallAnimal : BallObject
{
    [SerializeField] protected Animator _anim;
    [SerializeField] protected AudioSource _audio;

    [SerializeField] protected AudioClip[] _audioHit;
    [SerializeField] protected ParticleSystem _effectHit;
    
    [SerializeField] protected AudioClip[] _audioHurt;
    [SerializeField] protected ParticleSystem _effectHurt;

    private void PlayAnimation(string stateName)
    {
        if (_anim == null) return;
        StartCoroutine(coPlayAnim(stateName));
    }

    private IEnumerator coPlayAnim(string stateName)
    {
        // Rebind returns the Animator to its default state, so Play on the next frame restarts
        // even a state that is already playing.
        _anim.Rebind();
        yield return null;
        _anim.Play(stateName);
    }
    
    private void PlaySound(AudioClip clip)
    {
        if (_audio == null )return;
        _audio.PlayOneShot(clip);
    }
    
    private void PlayEffect(ParticleSystem effect)
    {
        if (effect == null) return;
        StartCoroutine(coPlayEffect(effect));
    }
    
    private IEnumerator coPlayEffect(ParticleSystem effect)
    {
        // Stopping the effect and playing it again a frame later restarts it even while it is
        // still emitting.
        effect.Stop();
        yield return null;
        effect.Play();
    }
    
    
    protected override void OnThrow()
    {
        PlayAnimation("Roll");
        // A null or empty array plays no clip. The int overload of Random.Range excludes its
        // maximum, so Length 3 picks index 0, 1 or 2.
        if (_audioHit is {Length: > 0})
            PlaySound(_audioHit[Random.Range(0, _audioHit.Length)]);
        PlayEffect(_effectHit);
    }
    
    protected override void OnGroundEnter()
    {
        PlayAnimation("Sit");
        if (_audioHurt is {Length: > 0})
            PlaySound(_audioHurt[Random.Range(0, _audioHurt.Length)]);
        PlayEffect(_effectHurt);
    }
    
    private void Reset()
    {
        _anim = GetComponent<Animator>();
        _audio = GetComponent<AudioSource>();
    }
}
