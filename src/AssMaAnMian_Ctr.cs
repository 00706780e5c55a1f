/*
 * Plays the legacy clip "Take 001" on start and offers handlers that pause or resume it, hide a
 * rectangle, show a formula image, play a full-screen movie and blink a material.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class AssMaAnMian_Ctr : MonoBehaviour {

	private Animation myani;
	public GameObject rect;
	public Material section;
	public Image gongshi;
	private int index;


	void Start () {
		index = 0;
		myani = GetComponent<Animation> ();
		myani.Play ("Take 001");
		gongshi.gameObject.SetActive (false);
		 
	}


	void Update () {

	}

	public void pausegame()
	{
		// Odd calls pause the clip and even calls resume it: call 1 sets speed 0, call 2 sets it
		// back to 1.
		index++;
		if(index%2==1)
			myani["Take 001"].speed = 0f;
		else
			myani["Take 001"].speed = 1f;


	}

	public void rectangleDisappear()//消失的矩形
	{ 
		rect.gameObject.SetActive (false);
	}

	public void playani()//播放动画
	{ 
		Handheld.PlayFullScreenMovie ("maanmian.mp4", Color.black, FullScreenMovieControlMode.Minimal);
	}

	public void changecolor()
	{
		StartCoroutine(docolor());
	}
 
	public void gongshixianshi()
	{
		this.gongshi.gameObject.SetActive (true);
	}

	IEnumerator docolor()
	{
		// Six 0.3 s steps alternate red and green on the material, ending on green after 1.8 s.
		yield return new WaitForSeconds (0.3f);
		section.color = Color.red;
		yield return new WaitForSeconds (0.3f);
		section.color = Color.green;
		yield return new WaitForSeconds (0.3f);
		section.color = Color.red;
		yield return new WaitForSeconds (0.3f);
		section.color = Color.green;
		yield return new WaitForSeconds (0.3f);
		section.color = Color.red;
		yield return new WaitForSeconds (0.3f);
		section.color = Color.green;
	}



}
