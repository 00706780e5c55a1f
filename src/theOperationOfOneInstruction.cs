/*
 * Runs a step-by-step on-screen walkthrough of one instruction acting on two numbers the user
 * types in. Awake binds the texts, buttons and images by child name, and Start resets the panel
 * and registers the button listeners. Each frame the two field texts are parsed and kept as
 * 16-digit binary strings, each split into two 8-digit halves. Each step button plays an Animator
 * state, and the public methods fill in panel texts and switch buttons. Each init method leaves
 * only its own step's button and reset usable, so the steps run confirm, quzhiling, zhilingyima,
 * qushuju twice, then jiafajisuan.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class theOperationOfOneInstruction : MonoBehaviour
{
    private Text daima1, daima2, shuju1, shuju2, shuju3, shuju4, shujucunchuqi1, shujucunchuqi2, dizhicunchuqi1, dizhicunchuqi2;
    private Text pc1, pc2, ir1, ir2, ir3, gr1, gr2, grxia1, grxia2;
    public Text shuzi1, shuzi2, shuzi3, shuzi4;
    public GameObject colorword;
    private Button mbutton_confirm, mbutton_quzl, mbutton_zhilym, mbutton_qusj, mbutton_jiafjs, mbutton_reset;
    public InputField input1, input2;
    private Text inputone, inputtwo;
    private String numone,numtwo;
    private Image anishujucunchuqi, anidizhicunchuqi;
    private bool isSure;
    private int qushujuCounter;
    private String onehalffirst, onehalflast, twohalffirst, twohalflast;
    public Button fanhui;
    public GameObject cuowu;
    public Text myone, mytwo;

    private Animator myAnimator;

    private Text shurushuzi1, shurushuzi2;

    public GameObject irtex111;

    public Text newshuju1, newshuju2, newshuju3, newshuju4, newgr, newgrxia;
    public Text GR1, GR2;

    private void Awake()
    {
        // Runs in Awake so every bound field exists before Start's initialize and the listener
        // registration use it.
        getCompoment();
        myAnimator = GetComponent<Animator>();
        shurushuzi1 = TransformHelper.FindChild(transform, "shurushuzi1").GetComponentInChildren<Text>();
        shurushuzi2 = TransformHelper.FindChild(transform, "shurushuzi2").GetComponentInChildren<Text>();
    }
    // Use this for initialization
    void Start()
    {
        isSure = false;
        initialize();
        buttonSure();
        buttonQuzhiling();
        buttonZhilingyima();
        buttonQushuju();
        buttonjiafajisuan();
        buttonBack();
    }

    // Update is called once per frame
    void Update()
    {
        getInputFiled();
    }
   
    private void getCompoment()
    {
        daima1 = TransformHelper.FindText(transform, "daima1");
        daima2 = TransformHelper.FindText(transform, "daima2");

        // shuju1 to shuju4 are bound to the children named shuju3 to shuju6, not to the
        // same-numbered ones.
        shuju1 = TransformHelper.FindText(transform, "shuju3");
        shuju2 = TransformHelper.FindText(transform, "shuju4");
        shuju3 = TransformHelper.FindText(transform, "shuju5");
        shuju4 = TransformHelper.FindText(transform, "shuju6");

        shujucunchuqi1 = TransformHelper.FindText(transform, "shujucunchuqi1");
        shujucunchuqi2 = TransformHelper.FindText(transform, "shujucunchuqi2");

        dizhicunchuqi1 = TransformHelper.FindText(transform, "dizhicunchuqi1");
        dizhicunchuqi2 = TransformHelper.FindText(transform, "dizhicunchuqi2");

        pc1 = TransformHelper.FindText(transform, "pc1");
        pc2 = TransformHelper.FindText(transform, "pc2");

        ir1 = TransformHelper.FindText(transform, "ir1");
        ir2 = TransformHelper.FindText(transform, "ir2");
        ir3 = TransformHelper.FindText(transform, "ir3");

        gr1 = TransformHelper.FindText(transform, "gr1");
        gr2 = TransformHelper.FindText(transform, "gr2");

        grxia1 = TransformHelper.FindText(transform, "grxia1");
        grxia2 = TransformHelper.FindText(transform, "grxia2");

        inputone = TransformHelper.FindText(transform, "inputField1");
        inputtwo = TransformHelper.FindText(transform, "inputField2");

        mbutton_quzl = TransformHelper.FindButton(transform, "Buttonqu");
        mbutton_zhilym = TransformHelper.FindButton(transform, "Buttonyi");
        mbutton_qusj = TransformHelper.FindButton(transform, "Buttonshu");
        mbutton_jiafjs = TransformHelper.FindButton(transform, "Buttonjia");
        mbutton_reset = TransformHelper.FindButton(transform, "Buttonchong");
 
        mbutton_confirm = TransformHelper.FindButton(transform, "Buttonsure");

        anishujucunchuqi = TransformHelper.FindImage(transform, "anishujucunchuqi");
       
        anidizhicunchuqi = TransformHelper.FindImage(transform, "anidizhicunchuqi");    
    }

    //初始化
    private void initialize()
    {
        shuzi1.color = Color.white;
        shuzi2.color = Color.white;
        shuzi3.color = Color.white;
        // shuzi4 stays hidden until quzhilingbiansefuzhi shows it.
        shuzi4.gameObject.SetActive(false);
        shuzi4.color = Color.white;
        // Only confirm and reset start out usable; each later step button is enabled by its
        // matching init method.
        mbutton_confirm.interactable = true;
        mbutton_quzl.interactable = false;
        mbutton_zhilym.interactable = false;
        mbutton_qusj.interactable = false;
        mbutton_jiafjs.interactable = false;
        mbutton_reset.interactable = true;
        cuowu.SetActive(false);
        daima1.text = "00011101";
        daima2.text = "00110110";

        shuju1.text = String.Empty;
        shuju2.text = String.Empty;
        shuju3.text = String.Empty;
        shuju4.text = String.Empty;

        shujucunchuqi1.text = string.Empty;
        shujucunchuqi2.text = string.Empty;

        dizhicunchuqi1.text = string.Empty;
        dizhicunchuqi2.text = string.Empty;

        pc1.text = "00000000";
        pc2.text = "00001010";

        ir1.text = string.Empty;
        ir2.text = string.Empty;
        ir3.text = string.Empty;

        gr1.text = String.Empty;
        gr2.text = String.Empty;

        grxia1.text = string.Empty;
        grxia2.text = string.Empty;
    }

    private void getInputFiled()
    {
        // While confirmed, the error panel appears whenever inputFieldCtr's mybool is false;
        // buttonBack clears isSure and hides the panel again.
        if (isSure)
        {
            if (!Develop.MonoSingleton<inputFieldCtr>.instance.mybool)
            {
                cuowu.SetActive(true);
            }
        }
        
        // Runs every frame, so numone/numtwo mirror the field text; an empty entry, or one that is
        // not a whole number an int can hold, leaves them as they were.
        int one, two;
        if (int.TryParse(inputone.text, out one))
        {
            // For 300, Convert.ToString gives 100101100, which is padded to 0000000100101100 and
            // split into 00000001 and 00101100. A negative value, or one above 65535, yields more
            // than 16 digits, and the halves then come from the leftmost 16.
            numone = Convert.ToString(one, 2).PadLeft(16, '0');
            onehalffirst = numone.Substring(0, 8);
            onehalflast = numone.Substring(8, 8);
        }
       
        if (int.TryParse(inputtwo.text, out two))
        {
            numtwo = Convert.ToString(two, 2).PadLeft(16, '0');
            twohalffirst = numtwo.Substring(0, 8);
            twohalflast = numtwo.Substring(8, 8);
        }
    }

    /// <summary>
    /// Registered in Start: the back button hides the error panel, clears the first field and lets
    /// both fields be typed in again.
    /// </summary>
    private void buttonBack()
    {
       fanhui.onClick.AddListener(delegate ()
        {
            isSure = false;
            cuowu.SetActive(false);
            inputone.text = String.Empty;
            myone.text = String.Empty;

            input1.interactable = true;
            input2.interactable = true;

        });
    }

    private void buttonSure()
    {
        mbutton_confirm.onClick.AddListener(delegate ()
        {
            // isSure is set before the check, so the animation plays whenever mybool is true at
            // the moment of the click. numone and numtwo hold whatever the last successful parse
            // in getInputFiled produced.
            isSure = true;
            shurushuzi1.text = numone;
            shurushuzi2.text = numtwo;

            if (isSure)
            {
                if (Develop.MonoSingleton<inputFieldCtr>.instance.mybool)
                {
                    myAnimator.Play("querenAnimation");
                }
            }

        });

    }

    public void StopAni()
    {
        // Switches the Animator to its "New State" state, replacing whichever step animation was
        // playing.
        myAnimator.Play("New State");
    }

    public void SetText1Value()
    {
        // Shows the high and low 8-digit halves of the first number; SetText2Value does the same
        // for the second number.
        shuju1.text = onehalffirst;
        shuju2.text = onehalflast;
    }
    public void SetText2Value()
    {
        shuju3.text = twohalffirst;
        shuju4.text = twohalflast;
    }
    public void initquzhiling()
    {
        // Leaves only the quzhiling button and reset usable, and disables confirm for the rest of
        // the walkthrough.
        mbutton_confirm.interactable = false;
        mbutton_quzl.interactable = true;
        mbutton_zhilym.interactable = false;
        mbutton_qusj.interactable = false;
        mbutton_jiafjs.interactable = false;
        mbutton_reset.interactable = true;
    }

    private void buttonQuzhiling()
    {
        mbutton_quzl.onClick.AddListener(delegate ()
        {
            myAnimator.Play("quzhilingAnimation");
        });
    }

    public void SetDiZhiCunChuQiValue()
    {
        dizhicunchuqi1.text = "00000000";
        dizhicunchuqi2.text = "00001010"; 
    }

    public void quzhilingbiansefuzhi()
    {
        // Shows shuzi4, which initialize hid, and gives it and shuzi1 the same text in red.
        shuzi4.gameObject.SetActive(true);
        shuzi1.text = "OxOOOA";
        shuzi4.text = "OxOOOA";
        shuzi1.color = Color.red;
        shuzi4.color = Color.red;
    }
    public void setShuJuCunChuQi1Value()
    {
        shujucunchuqi1.text = "00011101";
    }
    public void setShuJuCunChuQi2Value()
    {
        shujucunchuqi2.text = "00110110";
    }

    public void setIR1Value()
    {
        // Gives each of the three ir parts its own colour.
        ir1.text = "0001";
         ir1.color = Color.red;
        ir2.text = "110100";
        ir2.color = Color.yellow;
        ir3.text = "110110";
        ir3.color = Color.green;
    }
    public void initZhiLingYiMa()
    {
        colorword.SetActive(true);
        mbutton_confirm.interactable = false;
        mbutton_quzl.interactable = false;
        mbutton_zhilym.interactable = true;
        mbutton_qusj.interactable = false;
        mbutton_jiafjs.interactable = false;
        mbutton_reset.interactable = true;
    }

    private void buttonZhilingyima()
    {
        mbutton_zhilym.onClick.AddListener(delegate ()
        {
            myAnimator.Play("zhilingyimaAnimation");
        });
    }

    public void iniqushuju()
    {
        mbutton_confirm.interactable = false;
        mbutton_quzl.interactable = false;
        mbutton_zhilym.interactable = false;
        mbutton_qusj.interactable = true;
        mbutton_jiafjs.interactable = false;
        mbutton_reset.interactable = true;
        irtex111.SetActive(true);
    }

    private void buttonQushuju()
    {
        mbutton_qusj.onClick.AddListener(delegate ()
        {
            // The first click plays the first qushuju animation. The second click plays the other
            // one and disables the button, so no third click arrives here.
            if (qushujuCounter == 0)
            {
                myAnimator.Play("qushuju1Animation");
            }
            else if (qushujuCounter == 1)
            {
                myAnimator.Play("qushuju2Animation");
                mbutton_qusj.interactable = false;
            }
            qushujuCounter++;
        });
    }
    
    public void setshuju4()
    {
        // Copies all four halves into the new* texts.
        newshuju1.text = shuju1.text;
        newshuju2.text = shuju2.text;
        newshuju3.text = shuju3.text;
        newshuju4.text = shuju4.text;
    }
     

    public void setshujucunchuqiText12()
    {
        // The first number's halves reach gr through shujucunchuqi: setshujucunchuqiText12 and
        // setshujucunchuqiText2 load them, then setgrtext copies them. The second number's halves
        // take the same path to grxia through setshujucunchuqiText3, setshujucunchuqiText22 and
        // setgrxiatext.
        shujucunchuqi1.text = shuju1.text;
    }
    public void setshujucunchuqiText2()
    {
        shujucunchuqi2.text = shuju2.text;
        shuzi2.color = Color.white;
    }
    public void setgrtext()
    {
        gr1.text = shujucunchuqi1.text;
        gr2.text = shujucunchuqi2.text;
    }

    public void setshujucunchuqiText3()
    {
        shujucunchuqi1.text = shuju3.text;
    }
    public void setshujucunchuqiText22()
    {
        shuzi3.color = Color.white;
        shujucunchuqi2.text = shuju4.text;
    }
    public void setgrxiatext()
    {
        grxia1.text = shujucunchuqi1.text;
        grxia2.text = shujucunchuqi2.text;
    }



    public void inijiafa()
    {
        mbutton_confirm.interactable = false;
        mbutton_quzl.interactable = false;
        mbutton_zhilym.interactable = false;
        mbutton_qusj.interactable = false;
        mbutton_jiafjs.interactable = true;
        mbutton_reset.interactable = true;
    }
    private void buttonjiafajisuan()
    {
        mbutton_jiafjs.onClick.AddListener(delegate ()
        {
            // Disabled on the first click, so the grxia animation is started only once.
            mbutton_jiafjs.interactable = false;
            myAnimator.Play("grxiaAnimation");

        });
    }

    public void mergeNum()
    {
        // newgrxia gets the second number's full 16-digit string, and mergegrNumFinal puts the
        // first number's string in newgr.
        newgrxia.text = numtwo;
    }
    public void mergegrNumFinal()
    {
        newgr.text = numone;
        inireset();
    }

    public void mergegrxiaNumFina2()
    {
        // Adds the two numbers as ints and writes the sum as at least 16 binary digits: 300 and 5
        // give 305, written 0000000100110001. This parses the field text directly, so unlike
        // getInputFiled, text that is not a number throws instead of being ignored.
        newgr.text = Convert.ToString(Convert.ToInt32(inputone.text) + Convert.ToInt32(inputtwo.text), 2).PadLeft(16, '0');
    }

    public void final()
    {
        // Splits newgr into two 8-digit halves for GR1 and GR2; the padding done wherever newgr
        // was filled guarantees at least 16 characters.
        GR1.text = newgr.text.Substring(0, 8);
        GR2.text = newgr.text.Substring(8, 8);
        inireset();
    }

    private void inireset()
    {
        // Ends the walkthrough with every step button disabled; only reset stays usable.
        mbutton_confirm.interactable = false;
        mbutton_quzl.interactable = false;
        mbutton_zhilym.interactable = false;
        mbutton_qusj.interactable = false;
        mbutton_jiafjs.interactable = false;
        mbutton_reset.interactable = true;
    }

    

    public void setword40034()
    {
        // Replaces only shuzi4's text; its colour is left as quzhilingbiansefuzhi or initialize
        // set it.
        shuzi4.text = "OxOO34";
    }

    public void setword40036()
    {
        shuzi4.text = "OxOO36";
    }

}
