/*
 * Shows a placeholder in the attached Text at start, then each frame copies the shared static
 * myText into it once that is non-empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlobText : MonoBehaviour
{
    public Text text;

    void Start()
    {
        text = transform.gameObject.GetComponent<Text>();

        text. text = "没有结果";

    }

    public static string myText = string.Empty;

    void Update()
    {
        if (myText != string.Empty)
        {
            text.text = myText;
        }
        
    }

}
