/*
 * Plays a timed sequence that reveals arrows and letter labels around a moving ball, with
 * narration clips, as soon as the scene starts. Start resets the objects and saves the starting
 * ball distance, and one second later the first animation plays. The early steps are chained by
 * attaching each next method to an attackHandler on anim0103_AnimationEventBehaviour components;
 * from ani25 on, each coroutine waits and then starts the next one. ani9 raises isballmove for
 * 11.35 s, and during that span Update moves the ball and rescales the string parts, hand and
 * centre arrow from values saved in ini. All the waits use scaled time, so Pauseani0101 freezes
 * the whole sequence.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class analyze_analyseCtr : MonoBehaviour {

	/// <summary>
	/// Raised by ani9 and cleared 11.35 s later; Update moves and rescales only while it is true.
	/// </summary>
	private bool isballmove;
	public Material transparent;
	public Material redMat;
	public Material FbackMat;
	/// <summary>
	/// Counts Pauseani0101 calls; an odd count pauses and an even count resumes.
	/// </summary>
	private int 				index;
    //概念
    public Image concept;
    public Image concept1;
    //声音
    private AudioSource myAudio;
    public AudioClip 			myClip21;
    public AudioClip myClip22;
    public AudioClip myClip23;
    public AudioClip myClip24;
    //动作
    private Animation trailAni;
	private Animation ballAni;
	private Animation redArrowDownAnichild;
	private Animation redArrowDownAni;
	private Animation redArrowUpAnichild;
	private Animation redArrowUpAni;
	private Animation redArrowCenterAnichild;
	private Animation redArrowCenterAni;
	private Animator blueArrowAni;
	private Animator yellowArrowAni;
	private Animation yellowArrowRAni;
	private Animation alphabetOAni;
	private Animation blueArrowVOAni;
	private Animation yellowArrowROAni;
	private Animation blueArrowVAni;
    private Animation alphabetOani;
    //物体
    public GameObject alphabetOobj;
	public GameObject redArrowDown;
	public GameObject redArrowDownChild;
	public GameObject alphabetP;
	public GameObject redArrowUpChild;
	public GameObject redArrowUp;
	public GameObject alphabetN;
	public GameObject redArrowCenter;
	public GameObject redArrowCenterChild;
	public GameObject alphabetF;
	public GameObject blueArrowVO;
	public GameObject blueArrowV;
	public GameObject yellowArrowRO;
	public GameObject yellowArrowR;
	public GameObject alphabetO;
	public GameObject alphabetV0;
	public GameObject alphabetV;
	public GameObject alphabetRO;
	public GameObject alphabetR;

    //按钮
    public Button mbutton_ani01;

    //运行物体
	public Transform trail;
	/// <summary>
	/// Starting distance times the inspector speed, fixed in ini; caculatescale divides it by the
	/// current distance to get each frame's speed.
	/// </summary>
	private float l;
	public float speed;
	public float maxspeed;
	public Transform ball;
	public Transform cirtf; 
	public Transform shengzimiddle;
	public Transform shengzi;
	public GameObject hand;
	private Vector3 handbackup;
	private Animation myani;
	/// <summary>
	/// Ball-to-shengzimiddle distance at the moment ini ran; currentratio is measured against it.
	/// </summary>
	private float distance;
	private float distancehand;
	private float ratio;
	private Vector3 ballf;
	public Transform others;

	/// <summary>
	/// Caches the Animation components that the sequence plays later. Each of these objects, and
	/// this object's AudioSource, must be present, or the later calls throw.
	/// </summary>
	void Awake(){
		index = 0;
		trailAni = trail.GetComponent<Animation> ();
		redArrowDownAnichild = redArrowDownChild.GetComponent<Animation> ();
		redArrowUpAnichild = redArrowUpChild.GetComponent<Animation> ();
		redArrowCenterAnichild = redArrowCenterChild.GetComponent<Animation> ();
		redArrowDownAni = redArrowDown.GetComponent<Animation> ();
		redArrowUpAni = redArrowUp.GetComponent<Animation> ();
		redArrowCenterAni = redArrowCenter.GetComponent<Animation> ();
		alphabetOani = alphabetOobj.GetComponent<Animation> ();
		yellowArrowRAni = yellowArrowR.GetComponent<Animation> ();
		blueArrowVOAni = blueArrowVO.GetComponent<Animation> ();
		yellowArrowROAni = yellowArrowRO.GetComponent<Animation> ();
		blueArrowVAni = blueArrowV.GetComponent<Animation> ();
        myAudio = GetComponent<AudioSource>();
	}

	void Start () {
		// ini has to run before the sequence starts, so that handbackup, distance and l describe
		// the untouched scene and every revealed object starts hidden.
		ini ();
        buttonPlayAnalyse ();
		StartCoroutine (gamebegin ());
	}

	private void ini(){
		// A pause left by the scene before carries across LoadScene, so time starts again here.
		Time.timeScale = 1;
        concept.gameObject.SetActive(false);
        isballmove = false;
        redArrowDown.SetActive(false);
        alphabetP.SetActive(false);
        redArrowUp.SetActive(false);
        alphabetN.SetActive(false);
        redArrowCenter.SetActive(false);
        alphabetF.SetActive(false);
        alphabetR.SetActive(false);
        yellowArrowRO.SetActive(false);
        blueArrowVO.SetActive(false);
        blueArrowV.SetActive(false);
        yellowArrowR.SetActive(false);
        alphabetV0.SetActive(false);
        alphabetRO.SetActive(false);
        // Resting hand position; caculatescale offsets the hand from here rather than from where
        // it was on the last frame.
        handbackup = hand.GetComponent<Transform> ().position;
		distance = Vector3.Distance (ball.position, shengzimiddle.position);
		l = distance * speed;
        concept1.gameObject.SetActive(false);
    }

	void Update () {
        // Runs every frame, even while the ball is still, so the letters keep facing the main
        // camera as it moves.
        alphabetLookAtCamera();
		if(isballmove){
			trailrotation ();
			caculatescale ();
		}
	}

    private void alphabetLookAtCamera(){
        alphabetP.GetComponent<Transform>().LookAt(Camera.main.transform.position);
        alphabetN.GetComponent<Transform>().LookAt(Camera.main.transform.position);
        alphabetF.GetComponent<Transform>().LookAt(Camera.main.transform.position);
        alphabetV0.GetComponent<Transform>().LookAt(Camera.main.transform.position);
        alphabetRO.GetComponent<Transform>().LookAt(Camera.main.transform.position);
        alphabetR.GetComponent<Transform>().LookAt(Camera.main.transform.position);
        alphabetV.GetComponent<Transform>().LookAt(Camera.main.transform.position);
    }

	/// <summary>
	/// Toggles time. The first call makes index 1 and sets timeScale to 0; the second makes it 2
	/// and restores 1. At 0, the WaitForSeconds waits, the Invoke timers and the deltaTime motion
	/// all stop.
	/// </summary>
	public void Pauseani0101(){
		index++;
		if(index % 2 == 1){
			Time.timeScale = 0;
		}else{
			Time.timeScale = 1;
		}
	}
	private void caculatescale(){
		// Worked example: if ini measured a distance of 20 and the ball is now 15 away,
		// currentratio is 0.75. shengzi's z scale then becomes 22.5, shengzimiddle's becomes 77.5,
		// and the hand drops by 3.
		var currentratio = Vector3.Distance (ball.position, shengzimiddle.position) / distance;
		shengzi.localScale = new Vector3 (8,8,30*currentratio);
		// Because l is fixed, speed varies inversely with the current distance; with l = 40, a
		// distance of 15 gives a speed of about 2.67.
		speed = l / Vector3.Distance (ball.position, shengzimiddle.position);
		shengzimiddle.localScale = new Vector3 (8,8,70+ 30*(1-currentratio));
		hand.GetComponent<Transform> ().position = handbackup + new Vector3 (0, 12 * (currentratio - 1), 0);
		speed = l / Vector3.Distance (ball.position, shengzimiddle.position);
		// The centre arrow's y scale is 2 / speed, so the arrow shortens as speed rises; a speed
		// of 2.67 gives about 0.75.
		redArrowCenterAni.GetComponent<Transform>().localScale = new Vector3(1,2/speed,1);
	}
	private void trailrotation(){
		// The ball spins at speed * 200 degrees per second about its own back axis, so the spin
		// follows the speed set in caculatescale.
		ball.Rotate (-Vector3.forward * speed * Time.deltaTime * 200,Space.Self);
		// Translate relative to ball.transform moves along the ball's local z. others gets the
		// same step so it stays with the ball, while the yellow arrows below take the opposite
		// step.
		ball.transform.Translate(new Vector3(0, 0, 100) * maxspeed * Time.deltaTime, ball.transform);
		others.transform.Translate(new Vector3(0, 0, 100) * maxspeed * Time.deltaTime, ball.transform);
		// This Rotate overload takes an axis and an angle, so the trail turns speed degrees per
		// frame about its forward axis, without deltaTime scaling.
		trail.Rotate (Vector3.forward * speed * Time.deltaTime,speed);
		yellowArrowR.transform.Translate (new Vector3(0, 0, -100) * maxspeed * Time.deltaTime, ball.transform);
		yellowArrowRO.transform.Translate (new Vector3(0, 0, -100) * maxspeed * Time.deltaTime, ball.transform);
	}


	private void buttonPlayAnalyse(){
		// Start runs once per load, so only one listener is added. The click reloads this scene,
		// which restarts the whole sequence from ini.
		mbutton_ani01.onClick.AddListener(()=>
		{
			SceneManager.LoadScene("analyze");
		});
    }
	
	IEnumerator gamebegin(){
		yield return new WaitForSeconds (1.0f);
		playCtr1 ();
	}
	//回调
	void playCtr1(){
		trailAni.Play ("TrailAnimation");
		// ani22 runs whenever this handler is raised; each later step wires up the one after it in
		// the same way.
		trail.gameObject.GetComponent<anim0103_AnimationEventBehaviour> ().attackHandler += ani22;
	}

	void ani22(){
		trail.gameObject.GetComponent<Image>().enabled = false;
		redArrowDown.SetActive (true);
		redArrowDownAnichild.Play ("redarrowPchild");
		redArrowDownChild.GetComponent<anim0103_AnimationEventBehaviour> ().attackHandler += ani23;
		// The P letter appears 1 s of scaled time after its arrow starts, and appearN and appearF
		// follow the same pattern. Invoke finds the method by its name string, so renaming appearP
		// breaks this without any compile error.
		Invoke ("appearP", 1.0f);
	}

	void appearP(){
		alphabetP.gameObject.SetActive (true);
	}

	void ani23(){
		redArrowUp.SetActive (true);
		redArrowUpAnichild.Play ("redarrowNchild");
		redArrowUpChild.GetComponent<anim0103_AnimationEventBehaviour> ().attackHandler += ani24;
		Invoke ("appearN",1.0f);
	}
	void appearN(){
		alphabetN.gameObject.SetActive (true);
	}

	void ani24(){
		redArrowCenter.SetActive (true);
		redArrowCenterAnichild.Play ("redarrowFchild");
		redArrowCenterChild.GetComponent<anim0103_AnimationEventBehaviour> ().attackHandler += ani25;
		Invoke ("appearF",1.0f);
	}
	void appearF(){
		alphabetF.gameObject.SetActive (true);
	}

	void ani25(){
        myAudio.clip = myClip21;
        // Starts the narration for the three arrow replays; playone times those replays against
        // this clip's length.
        myAudio.PlayOneShot(myClip21);
        StartCoroutine(playone());
    }
	IEnumerator playone(){
		// The replays start at 35%, 55% and 75% of myClip21's length; for a 10 s clip that is 3.5
		// s, 5.5 s and 7.5 s.
		yield return new WaitForSeconds (myClip21.length * 0.35f);
		redArrowDownAni.Play ("redarrowP");
		yield return new WaitForSeconds (myClip21.length * 0.2f);
		redArrowUpAni.Play ("redarrowN");
		yield return new WaitForSeconds (myClip21.length * 0.2f);
		redArrowCenterAni.Play ("redarrowF");
		yield return new WaitForSeconds (2.0f);
		StartCoroutine(voice1());
    }


    IEnumerator voice1()
    {
		myAudio.PlayOneShot (myClip22);
		concept.gameObject.SetActive(true);
		// alphabetO's animation starts a quarter of the way into myClip22, after concept has
		// appeared together with the clip.
		yield return new WaitForSeconds (myClip22.length * 0.25f);
		alphabetOani.Play ("alphabetO");
		yield return new WaitForSeconds (3.0f);
		StartCoroutine(ani7());
    }

    IEnumerator ani7()
    {
		// Counting voice1's 3 s, the blue arrow step begins 13 s after alphabetO starts.
		yield return new WaitForSeconds (10.0f);
		// alphabetV0 is hidden while its arrow animates and shown again 2 s later.
		alphabetV0.SetActive (false);
		blueArrowVO.SetActive (true);
		blueArrowVOAni.Play("bluearrowV0");
		yield return new WaitForSeconds (2.0f);
		alphabetV0.SetActive (true);
		StartCoroutine(ani8());
    }

	IEnumerator ani8(){
		yield return new WaitForSeconds (1.0f);
		blueArrowVO.SetActive (false);
		// The centre arrow is made transparent while the yellow arrow is shown and gets redMat
		// back afterwards; alphabetF then switches to FbackMat.
		foreach(var x in  redArrowCenter.GetComponentsInChildren<Renderer>()){
			x.material = transparent;
		}
		yellowArrowRO.SetActive (true);
		alphabetRO.SetActive (false);
		yellowArrowROAni.Play ("yellowarrowR0");
		yield return new WaitForSeconds (2.0f);
		alphabetRO.SetActive (true);


		yield return new WaitForSeconds (1.0f);
		yellowArrowRO.SetActive (false);
		foreach(var x in  redArrowCenter.GetComponentsInChildren<Renderer>()){
			x.material = redMat;
		}
		alphabetF.GetComponentInChildren<Renderer> ().material = FbackMat;
		StartCoroutine(ani9 ());
	}
	IEnumerator ani9(){
		yield return new WaitForSeconds (1.0f);
		// The ball moves only for these 11.35 s of scaled time.
		isballmove = true;
		yield return new WaitForSeconds (11.35f);
		isballmove = false;
		StartCoroutine (ani10 ());
	}
	IEnumerator ani10(){
		// Two seconds of stillness between the ball motion and the next arrow step.
		yield return new WaitForSeconds (1.0f);
		yield return new WaitForSeconds (1.0f);
		StartCoroutine (ani11 ());
	}
	IEnumerator ani11(){
		yield return new WaitForSeconds (1.0f);
		// Repeats ani8's pattern with yellowArrowR, except that alphabetR is hidden again at the
		// end.
		foreach(var x in  redArrowCenter.GetComponentsInChildren<Renderer>()){
			x.material = transparent;
		}
		yellowArrowR.SetActive (true);
		alphabetR.SetActive (false);
		yellowArrowRAni.Play ("yellowarrowR");
		yield return new WaitForSeconds (2.0f);
		alphabetR.SetActive (true);
		yield return new WaitForSeconds (1.0f);
		foreach(var x in  redArrowCenter.GetComponentsInChildren<Renderer>()){
			x.material = redMat;
		}
		alphabetR.SetActive (false);
		alphabetF.GetComponentInChildren<Renderer> ().material = FbackMat;
		StartCoroutine (ani12 ());
	}
	IEnumerator ani12(){
		// The first concept panel is hidden at the start of the last step; concept1 and myClip23
		// close the sequence.
		concept.gameObject.SetActive(false);
		yield return new WaitForSeconds (1.0f);
		blueArrowV.SetActive (true);
		alphabetV.SetActive (false);
		blueArrowVAni.Play ("bluearrowV");
		yield return new WaitForSeconds (2.0f);
		alphabetV.SetActive (true);
		yield return new WaitForSeconds (2.0f);
        blueArrowV.SetActive(false);
        concept1.gameObject.SetActive(true);
        myAudio.PlayOneShot(myClip23);
    }

	public void loadGameMain(){
		SceneManager.LoadScene("GameMain");
	}
}
