using UnityEngine.UI;

/// <summary>
/// Watches the two input fields of the instruction walkthrough: mybool is true while both hold
/// whole numbers that the 16-bit registers take, each and their sum from 0 to 65535.
/// </summary>
public class inputFieldCtr : Develop.MonoSingleton<inputFieldCtr>
{
    public InputField input1;
    public InputField input2;
    public bool mybool;

    void Update()
    {
        int one, two;
        mybool = int.TryParse(input1.text, out one) && int.TryParse(input2.text, out two)
            && one >= 0 && two >= 0 && one + two <= ushort.MaxValue;
    }
}
