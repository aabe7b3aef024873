using System.Collections;
using UnityEngine;

/// <summary>
/// 빈 오브젝트에 붙어있고, 자식 오브젝트에 Anim 과 Collider(Box) 가 있다.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public partial class BallAnimal : BallObject
{
    /// <summary>
    /// Plays the given Animator bool state once, then holds "Show" while the ball is off the
    /// ground, and clears both flags when the ball next rests on the ground.
    /// </summary>
    IEnumerator DoStart(string stateName)
    {
        // 처음에는 동물 클릭하지 않은 상황
        var info = _anim.GetCurrentAnimatorStateInfo(0);
        // This info is read before the bool is set, so it describes the previous state; the first
        // loop must refresh it until the new state is active.
        _anim.SetBool(stateName, true);
        // 처음 한 번만 애니메이션이 끝날 떄까지 기다림
        while (!info.IsName(stateName))
        {
            yield return new WaitForEndOfFrame();
            info = _anim.GetCurrentAnimatorStateInfo(0);
        }
        // normalizedTime reaches 1 at the end of one full play, so this waits out exactly one
        // cycle of the state.
        while (info.normalizedTime < 1f)
        {
            yield return new WaitForEndOfFrame();
            info = _anim.GetCurrentAnimatorStateInfo(0);
        }

        // 공이 아직 땅에 없으면 Show, 아니면 Idle
        if (IsGround == false)
        {
            // Show is set only when the ball is in the air at that moment; if it is grounded, the
            // loop below is skipped and the state bool is cleared at once.
            _anim.SetBool(stateName, false);
            _anim.SetBool("Show", true);
        }

        // 공이 땅에 닿을 때까지 Show 를 유지하고, 그 뒤에 Idle 로 돌아감.
        while (IsGround == false)
        {
            yield return new WaitForEndOfFrame();
        }
        _anim.SetBool("Show", false);

        _anim.SetBool(stateName, false);
    }

    IEnumerator HitEffect(ParticleSystem effect)
    {
        yield return null;
    }
}
