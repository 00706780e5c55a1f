/*
 * Each frame x grows by deltaTime divided by duration, so with duration 2 it reaches 1 after two
 * seconds. The object sits between TF1 and TF2 at the curve's value for x, and the unclamped lerp
 * lets curve values outside 0 to 1 overshoot either end.
 */
using UnityEngine;

public class curveMotion : MonoBehaviour
{

    float x=0.0f;
    public float duration;

    public AnimationCurve curve;
    public Transform TF1;
    public Transform TF2;


    void Update()
    {              
        x=x+Time.deltaTime/duration;      

        transform.position = Vector3.LerpUnclamped(TF1.position, TF2.position, curve.Evaluate(x));
        
        

    }
}
