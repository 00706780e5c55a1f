/*
 * Drives a ball toward shengzimiddle each frame while ani0101 is true, spinning the ball and the
 * trail and rescaling the two string parts and the hand as the gap closes. Start calls ini to
 * reset positions and scales, then saves the hand position, the starting distance and l from the
 * reset scene. Update stops the motion once the ball is within 1.5 units. Pauseani0101 toggles
 * time, and restart and loadshow change scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class anim0102_anim0102ctr : MonoBehaviour {

	private int 				index;
	private Vector3				shengzirotation;
	public  bool				ani0101;
	public Transform trail;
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
	//坐标物体
	public Transform zuobiao;

	//文字变化
	public Transform wordtest;
	public Transform wordtest2;
	// Use this for initialization
	void Awake () {
		index = 0;
		myani = GetComponent<Animation> ();

		
	}
	void Start () {
		ini ();
		// The hand is saved after ini moves it, so caculatescale offsets are measured from the
		// reset hand position.
		handbackup = hand.GetComponent<Transform> ().position;
		distance = Vector3.Distance (ball.position, shengzimiddle.position);
		distancehand = Vector3.Distance (hand.GetComponent<Transform> ().position, shengzimiddle.position);
		// l stays fixed, so caculatescale's speed = l / distance grows as the ball nears: a start
		// distance of 30 and a speed of 1 give l = 30, and a speed of 20 at 1.5 units.
		l = distance * speed;
		ballf = cirtf.position + new Vector3 (0,3.8f,0);
		ratio = 1;
	}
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
		// caculatescale runs before trailrotation, so each frame's spin uses the speed for the
		// current distance.
		if(ani0101){
			caculatescale ();
			trailrotation ();
			anistop ();
		}
	}
	private void trailrotation(){
		ball.Rotate (-Vector3.forward * speed * Time.deltaTime * 200,Space.Self);
		ball.transform.Translate(new Vector3(0, 0, 3) * maxspeed * Time.deltaTime, ball.transform);
		trail.Rotate (Vector3.forward * maxspeed * Time.deltaTime,speed);
	}
	private void anistop(){
		// Stopping at 1.5 units caps speed at l / 1.5.
		if (Vector3.Distance (ball.position, shengzimiddle.position) < 1.5f) {
			ani0101 = false;
		}
	}
	/// <summary>
	/// An odd call count pauses (timeScale 0); an even count resumes.
	/// </summary>
	public void Pauseani0101(){
		index++;
		if(index % 2 == 1){
			Time.timeScale = 0;
		}else{
			Time.timeScale = 1;
		}
	}
	public void restart(){
		SceneManager.LoadScene ("anim0102");	
	}
	public void loadshow(){
		SceneManager.LoadScene ("show");
	}
	private void ini(){
		Time.timeScale = 1;
		ball.position = new Vector3 (-42.7f, -10.7f, -11.3f);
		shengzi.localScale = new Vector3 (8,8,30);
		shengzimiddle.localScale = new Vector3 (8,8,70);
		shengzi.rotation = Quaternion.Euler(new Vector3(7.70f,343.6f,0));
		hand.GetComponent<Transform> ().position = new Vector3 (-46.1f, -39.3f, 1.7f);
		ani0101 = true;
	}

}
