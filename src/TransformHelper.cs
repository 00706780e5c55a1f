using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Finds objects by name anywhere under a transform, and their UI components.
/// </summary>
public static class TransformHelper
{
    /// <summary>
    /// Depth first; null when no transform under trans has that name.
    /// </summary>
    public static Transform FindChild(Transform trans, string name)
    {
        for (int i = 0; i < trans.childCount; i++)
        {
            Transform child = trans.GetChild(i);
            if (child.name == name)
            {
                return child;
            }
            Transform found = FindChild(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public static Text FindText(Transform trans, string name)
    {
        return FindChild(trans, name).GetComponent<Text>();
    }

    public static Button FindButton(Transform trans, string name)
    {
        return FindChild(trans, name).GetComponent<Button>();
    }

    public static Image FindImage(Transform trans, string name)
    {
        return FindChild(trans, name).GetComponent<Image>();
    }
}
