using System;
using UnityEngine;

/// <summary>
/// Sits on an animated object: the clip's animation event calls Attack, which tells the
/// subscribers of attackHandler that the clip reached that point.
/// </summary>
public class anim0103_AnimationEventBehaviour : MonoBehaviour
{
    public event Action attackHandler;

    public void Attack()
    {
        if (attackHandler != null)
        {
            attackHandler();
        }
    }
}
