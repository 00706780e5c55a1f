/*
 * Swings a ball away from shengzimiddle, rescaling the two string parts and the hand as the gap
 * grows, then sends the ball along the points of its anim0103_EllipseGenerate. ini resets
 * positions and disables that component, and Start saves the hand position, the starting distance
 * and l from the reset scene. Once the distance passes 17 units, Update switches from the swing to
 * isfly, which hides the strings and the trail and then hides the ball after 5 s.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class anim0103_anim0103ctr : MonoBehaviour {

	private int 				index;
	public  bool				ani0102;
	public UnityEngine.UI.Image trail;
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
	private float distance;
	private float distancehand;
	private float ratio;
	private Vector3 ballf;
	private bool isfly;
	private float time;
	private int x;
	private float index2;


	// Use this for initialization
	void Awake () {
		index = 0;
		index2 =0;
		myani = GetComponent<Animation> ();
	}
	void Start () {
		ini ();
		handbackup = hand.GetComponent<Transform> ().position;
		distance = Vector3.Distance (ball.position, shengzimiddle.position);
		distancehand = Vector3.Distance (hand.GetComponent<Transform> ().position, shengzimiddle.position);
		l = distance * speed;
		ratio = 1;
	}
	/// <summary>
	/// Here the distance grows, so currentratio rises above 1. From a start of 10, a distance of 17
	/// gives a ratio of 1.7: shengzi's z becomes 51, shengzimiddle's becomes 49, and the hand rises
	/// by 8.4, while speed = l / distance falls.
	/// </summary>
	private void caculatescale(){
		var currentratio = Vector3.Distance (ball.position, shengzimiddle.position) / distance;
		shengzi.localScale = new Vector3 (8,8,30*currentratio);
		speed = l / Vector3.Distance (ball.position, shengzimiddle.position);
		shengzimiddle.localScale = new Vector3 (8,8,70+ 30*(1-currentratio));
		hand.GetComponent<Transform> ().position = handbackup + new Vector3 (0, 12 * (currentratio - 1), 0);
		speed = l / Vector3.Distance (ball.position, shengzimiddle.position);
	}
	// Update is called once per frame
	void Update () {
		time = time + 0.03f;
		if(ani0102){
			caculatescale ();
			ball.transform.Translate(new Vector3(0, 0, -3) * maxspeed * Time.deltaTime, ball.transform);
			ball.Rotate (-Vector3.forward * speed * Time.deltaTime * 200,Space.Self);
			// Rotate with an axis and an angle turns the trail image by speed degrees per frame.
			trail.GetComponent<RectTransform>().Rotate (Vector3.forward * Time.deltaTime,speed);
			anichange ();
		}
		if (isfly) {
			// isfly stays set once raised, so a new balldowntest starts on each later frame; the
			// first one to finish its wait hides the ball.
			StartCoroutine (balldowntest ());
		}
	}
	private IEnumerator balldowntest(){
		ball.transform.LookAt (Vector3.up, Vector3.up);
		ball.transform.LookAt (shengzimiddle);
		// Enabling the ellipse component lets its Update move the ball along its points; ini
		// disabled it so that the ball stayed put during the swing.
		ball.GetComponent<anim0103_EllipseGenerate> ().enabled = true;
		shengzi.gameObject.SetActive (false);
		shengzimiddle.gameObject.SetActive (false);
		ball.GetComponent<TrailRenderer>().enabled = false;
		yield return new WaitForSeconds (5f);
		ball.gameObject.SetActive(false);
	}
	private void anichange(){
		if (Vector3.Distance (ball.position, shengzimiddle.position) > 17f) {
			ani0102 = false;
			isfly = true;
		}
	}
	public void Pauseani0102(){
		index++;
		if(index % 2 == 1){
			Time.timeScale = 0;
		}else{
			Time.timeScale = 1;
		}
	}
	public void restart(){
		SceneManager.LoadScene ("anim0103");	
	}
	public void BackMain(){
		SceneManager.LoadScene ("GameMain");
	}
	public void loadshow(){
		SceneManager.LoadScene ("show");
	}
	private void ini(){
		time = 0;
		Time.timeScale = 1;
		ball.position = new Vector3 (-42.7f, -10.7f, -11.3f);
		shengzi.localScale = new Vector3 (8,8,30);
		shengzimiddle.localScale = new Vector3 (8,8,70);
		shengzi.rotation = Quaternion.Euler(new Vector3(7.70f,343.6f,0));
		hand.GetComponent<Transform> ().position = new Vector3 (-46.1f, -39.3f, 1.7f);
		ani0102 = true;
		isfly = false;
		ball.GetComponent<anim0103_EllipseGenerate> ().enabled = false;
	}
}
