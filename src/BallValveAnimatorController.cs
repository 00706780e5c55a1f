/*
 * A Scrollbar picks one of two animator states: a value above 0.9 plays aniFirstChip, one below
 * 0.1 plays aniSecondChip, and values in between leave the animator alone.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class BallValveAnimatorController : MonoBehaviour {

    public Animator ani;
    private Scrollbar bar;
    public string aniFirstChip;
    public string aniSecondChip;

	// Use this for initialization
	void Start () {
        bar = GetComponent<Scrollbar>();

        bar.onValueChanged.AddListener(ChangeAnimator);
	}

    private void ChangeAnimator(float a)
    {
        if (a>0.9f)
        {
            ani.Play(aniFirstChip);
        }
        else if (a<0.1f)
        {
            ani.Play(aniSecondChip);
            
        }       
    }
}
