// A small working replacement for the iTween plug-in (a Unity plug-in that no registry serves),
// written from its callers: each call adds a tween component to the object that moves its local
// rotation, local scale or Image colour to the value, linearly over that many seconds of frames.
// A new tween of the same kind on an object replaces the running one; Stop ends them all. Like
// any component, a tween waits while its object is inactive.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
    enum Kind { Rotate, Scale, Color }

    Kind kind;
    float duration, elapsed;
    bool begun;
    Vector3 from, to;
    Color fromColor, toColor;
    Graphic graphic;

    public static void RotateTo(GameObject target, Vector3 rotation, float time) => Launch(target, Kind.Rotate, time).to = rotation;

    public static void ScaleTo(GameObject target, Vector3 scale, float time) => Launch(target, Kind.Scale, time).to = scale;

    public static void ColorTo(GameObject target, Color color, float time) => Launch(target, Kind.Color, time).toColor = color;

    /// <summary>Stops every tween on the object where it stands: none moves it again.</summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween running in target.components.OfType<iTween>().ToArray())
        {
            running.enabled = false;
            Destroy(running);
        }
    }

    static iTween Launch(GameObject target, Kind kind, float time)
    {
        foreach (iTween running in target.components.OfType<iTween>().ToArray())
            if (running.kind == kind) Destroy(running);
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.duration = time;
        return tween;
    }

    void Update()
    {
        if (!begun)
        {
            begun = true;
            graphic = GetComponent<Graphic>();
            from = kind == Kind.Rotate ? transform.localRotation.eulerAngles : transform.localScale;
            if (graphic != null) fromColor = graphic.color;
        }
        elapsed += Time.deltaTime;
        float p = duration > 0 ? Mathf.Lerp(0, 1, elapsed / duration) : 1;
        if (kind == Kind.Rotate)
            transform.localRotation = Quaternion.Euler(from + Shortest(to - from) * p);
        else if (kind == Kind.Scale)
            transform.localScale = Vector3.LerpUnclamped(from, to, p);
        else if (graphic != null)
            graphic.color = Color.Lerp(fromColor, toColor, p);
        if (p >= 1) Destroy(this);
    }

    static Vector3 Shortest(Vector3 d) => new Vector3(Wrap(d.x), Wrap(d.y), Wrap(d.z));

    static float Wrap(float angle) => ((angle % 360) + 540) % 360 - 180;
}
