/*
 * Controls a lesson scene through methods called from outside, such as animation events or
 * buttons. It plays the legacy clip "jiaodongliangshouheng", spins the ball while ballrotate is
 * set, and plays three audio clips. It can also pause the clip or the whole game and load other
 * scenes. Start caches the hand position, two distances and the ball's end position.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class show_showCtr : MonoBehaviour {

	private AudioSource myaudio;
	public AudioClip clip1;
	public AudioClip clip2;
	public AudioClip clip3;
	
	private Animation  myani;
	public bool ani0101;
	public Image trail;
	private float time;
	public float speed;
	public float maxspeed;
	public Transform ball;
	public Transform cirtf;//拖入Cir_Child这个子物体
	private bool isapproach;
	public Transform shengzimiddle;
	public Transform shengzi;
	public Transform bendshengzi;
	public GameObject hand;
	 
	private Vector3 handbackup;
	private Vector3 ballf;
	private Transform bolloriginal;
	private float anglehor;
	private float anglever;
	private float distance;
	private float distancehand;
	private float ratio;
	private float ratioback;
	private float l;
	private  TrailRenderer trender;
	private bool ballrotate;//大球是否旋转

	private int index;

	// Use this for initialization
	void  Awake ()
	{

		myaudio = GetComponent<AudioSource> ();
		myani = GetComponent<Animation> ();
		index = 0;
	}

	void Start ()
	{
		// A lesson paused when it loaded this scene leaves timeScale at 0, so time starts again here.
		Time.timeScale = 1;
		ballrotate = false;
		ani0101=false;
		handbackup=hand.GetComponent<Transform>().position;
		distance = Vector3.Distance (ball.position, shengzimiddle.position);
		distancehand = Vector3.Distance (hand.GetComponent<Transform>().position, shengzimiddle.position);
		l = distance * speed;
		time=0;
		bolloriginal=ball;

		isapproach = false;
		ballf=cirtf.position + new Vector3 (0f,3.8f,0f); //目标的位置，此时的大球最后停留的位置

		ratioback=ratio=1.0f;
		trender=ball.GetComponent<TrailRenderer>();

		trail.GetComponent<Image>().enabled = false;

	}
	 

	void Update ()
	{
		time+=Time.deltaTime;
		if(ballrotate)
		{
			// The ball turns speed * 200 degrees per second about world -Z, which is 100 degrees
			// per second at speed 0.5. With timeScale 0, deltaTime is 0 and the spin stops.
			ball.Rotate(-Vector3.forward * speed * Time.deltaTime * 200,Space.World);
		}

	}
	 

	public void playanim0101()
	{
		trail.GetComponent<Image>().enabled = true; 
		myani.Play("jiaodongliangshouheng");
		// This turns the ball once, by a single frame's step; continuous spin comes from
		// Setballrotatetrue.
		ball.Rotate(-Vector3.forward * speed * Time.deltaTime * 200,Space.World);
	}


	public void Setballrotatetrue()
	{
		ballrotate = true;
	}

	public void Setballrotatefalse()
	{
		ballrotate = false;
	}

	public void SetAni0101true()
	{
		// This resumes time but leaves index unchanged, so the next PauseScene call follows the
		// old parity.
		Time.timeScale = 1f;
		ani0101 = true;
	}


	public void PauseAni()
	{
		Debug.Log ("pauseok");
		// Speed 0 freezes the clip at its current frame without stopping it.
		myani["jiaodongliangshouheng"].speed = 0;
		Debug.Log ("pauseok2");
	}


	public void loadanim0102()
	{
		SceneManager.LoadScene ("anim0102");
	}
	public void loadanim0103()
	{
		SceneManager.LoadScene ("anim0103");
	}

	public void loadGameMain()
	{
		SceneManager.LoadScene ("GameMain");
	}
	public void playaudioclip1()
	{
		myaudio.clip = clip1;
		myaudio.Play ();
	}
	public void playaudioclip2()
	{
		myaudio.clip = clip2;
		myaudio.Play ();
	}
	public void playaudioclip3()
	{
		myaudio.clip = clip3;
		myaudio.Play ();
	}



	public void PauseScene()
	{
		// Odd calls stop time and even calls restart it: call 1 sets 0, call 2 sets 1.
		index++;

		if(index%2==1)
		{
			// timeScale is global and survives scene loads; each scene sets it back to 1 as it
			// starts.
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;
		}
	}
}
