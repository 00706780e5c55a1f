/*
 * Drives an interactive scene where a touch drag moves the hand up and down and the rest of the
 * model follows it. Start saves the starting positions, the distances from the hand and the ball
 * to shengzimiddle, and l, which is the ball's start distance times speed. Each Update spins the
 * trail image and the ball by speed and applies the drag to the hand. caculatescale2 then rescales
 * shengzi and shengzimiddle and shifts the ball and mytrail using the hand's new distance, and it
 * recomputes speed from the ball's distance. The public methods serve buttons: they play an
 * animation, load other scenes and toggle the concept panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using EasyAR;

public class GameMain_GameControl : MonoBehaviour
{
    public GameObject zhishijiantou;

    private AudioSource myaudio;
    private Animation myani;
    public bool ani0101;
    public Image trail;
    private float time;
    public float speed, maxspeed;    
    public Transform ball, cirtf;
    private bool isapproach;
    public Transform shengzimiddle, shengzi, bendshengzi;
    public GameObject hand;
    private Vector3 handbackup;
    private Vector3 ballf;
    private Transform bolloriginal;
    private float anglehor, anglever, distance, distance2, distancehand;
    private float ratio, ratiohand, ratioback;
    private float l;
    private TrailRenderer trender;
    private bool ballrotate;
    private bool isvaildmove;
    public Transform concept;
    private int index;

    public GameObject mytrail;
    private float maxdistence;
    private Vector3 ballbackup, mytrailbackup;

    private void Awake()
    {
        index = 0;
        myaudio = GetComponent<AudioSource>();
        myani = GetComponent<Animation>();

        // Hidden here so that the first setconcepttrue call, which sees an odd index, is the one
        // that shows it.
        concept.gameObject.SetActive(false);
    }
    // Use this for initialization
    void Start()
    {
        // A lesson paused when it loaded this scene leaves timeScale at 0, so time starts again here.
        Time.timeScale = 1;
        mytrailbackup = mytrail.transform.localPosition;
        ballbackup = ball.transform.localPosition;
        ballrotate = false;
        ani0101 = false;
        isvaildmove = true;
        handbackup = hand.GetComponent<Transform>().position;
        distance = Vector3.Distance(ball.position, shengzimiddle.position);
        distancehand = Vector3.Distance(hand.GetComponent<Transform>().position, shengzimiddle.position);

        // speed is later recomputed as l divided by the ball's current distance, so it varies
        // inversely with that distance: a start distance of 10 with speed 2 gives l = 20, and at
        // distance 5 speed becomes 4.
        l = distance*speed;
        time = 0;
        bolloriginal = ball;
        isapproach = false;
        ballf = cirtf.position + new Vector3(0, 3.8f, 0);
        ratioback = ratio = ratiohand = 1;
        trender = ball.GetComponent<TrailRenderer>();
        trail.GetComponent<Image>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        distance2 = Vector3.Distance(ball.position, shengzimiddle.position);
        time += Time.deltaTime;
        // The image turns speed degrees per frame, while the ball below turns speed × deltaTime ×
        // 200 degrees, so only the ball's spin is scaled by frame time.
        trail.GetComponent<RectTransform>().Rotate(Vector3.forward, speed);
        ball.Rotate(-Vector3.forward * speed * Time.deltaTime * 200f, Space.Self);
        inputcontrol();
        caculatescale2();

    }

    /// <summary>
    /// Orbits bendshengzi and the ball about the vertical axis through cirtf by speed degrees in
    /// the negative direction per call, and turns shengzi to point from the ball toward
    /// shengzimiddle.
    /// </summary>
    private void rotatctr()
    {
        ball.LookAt(ballf);
        shengzi.rotation = Quaternion.LookRotation(-ball.transform.position + shengzimiddle.position);


        bendshengzi.RotateAround(cirtf.position, Vector3.up, -speed);
        ball.transform.RotateAround(cirtf.position, Vector3.up, -speed);

    }

    private void inputcontrol()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase==TouchPhase.Moved)
            {
                Vector2 delta = Input.GetTouch(0).deltaPosition;
                // Inside the band between -36 and -21 any drag applies. At -21 or above only
                // downward deltas are accepted, and at -36 or below only upward ones, so one large
                // step can carry the hand past a limit but further drags can only bring it back.
                if (hand.transform.localPosition.y > -36 && hand.transform.localPosition.y < -21)
                {
                    hand.transform.localPosition += new Vector3(0, delta.y, 0) * maxspeed * 10;
                }
                else if (hand.transform.localPosition.y > -36 && delta.y < 0)
                {
                    hand.transform.localPosition += new Vector3(0, delta.y, 0) * maxspeed * 10;
                }
                else if (hand.transform.localPosition.y < -21 && delta.y > 0)
                {
                    hand.transform.localPosition += new Vector3(0, delta.y, 0) * maxspeed * 10;
                    
                }
               

            }

           
        }
    }
    
    private void caculatescale()
    {
        // Ratio of the ball's current distance to its start distance: at 0.5, shengzi's z scale
        // becomes 15, shengzimiddle's becomes 85, and the hand sits 6 units below its start.
        float ratio = Vector3.Distance(ball.position, shengzimiddle.position) / distance;
        shengzi.localScale = new Vector3(8, 8, 30 * ratio);
        speed = l / Vector3.Distance(ball.position, shengzimiddle.position);

        shengzimiddle.localScale = new Vector3(8, 8, 70 + 30 * (1 - ratio));

        hand.GetComponent<Transform>().position = handbackup + new Vector3(0, 12 * (ratio - 1), 0);
    }


    private void caculatescale2()
    {
        // ratio starts at 1, which leaves the z scales at 30 and 70 and the ball and mytrail at
        // their saved positions. As the hand nears shengzimiddle ratio falls: at 0.5, shengzi's z
        // scale is 65, shengzimiddle's is 35, and both objects shift 0.5 × distancehand along
        // local x.
        float ratio = Vector3.Distance(hand.GetComponent<Transform>().position, shengzimiddle.position) / distancehand;
        shengzi.localScale = new Vector3(8, 8, 30 + 70 * (1 - ratio));
        speed = l / Vector3.Distance(ball.position, shengzimiddle.position);

        shengzimiddle.localScale = new Vector3(8, 8, 70 - 70 * (1 - ratio));

        ball.GetComponent<Transform>().localPosition = ballbackup + new Vector3((1 - ratio)*(distancehand), 0, 0);
        mytrail.GetComponent<Transform>().localPosition = mytrailbackup + new Vector3((1 - ratio) * (distancehand), 0, 0);
    }

    public void playanim0101()
    {
        trail.GetComponent<Image>().enabled = true;
        myani.Play("jiaodongliangshouheng");
        ball.Rotate(-Vector3.forward * speed * Time.deltaTime * 200f, Space.Self);
    }

    public void loadanim0102()
    {
        SceneManager.LoadScene("anim0102");
    }

    public void loadanalyze()
    {
        SceneManager.LoadScene("analyze");
    }
    public void loadshow()
    {
        SceneManager.LoadScene("show");
    }
    public void setconcepttrue()
    {
        // Odd call counts show the concept panel and hide this object and zhishijiantou, and even
        // counts reverse it; hiding this object also stops its Update until an even call brings it
        // back.
        index++;
        if (index % 2 == 1)
        {
            concept.gameObject.SetActive(true);
            gameObject.SetActive(false);
            zhishijiantou.SetActive(false);
        }
        else
        {
            concept.gameObject.SetActive(false);
            gameObject.SetActive(true);
            zhishijiantou.SetActive(true);
        }
    }

    public void loadapply()
    {
        SceneManager.LoadScene("apply");
    }
    public void button()
    {        
    }

}
