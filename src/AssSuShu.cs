/*
 * Animates a grid of 30 tiles treated as the numbers 1 to 30. Awake gathers the child tiles and
 * the multiples of 2, 3 and 5 up to 30. Start keys the tiles by position, wires the buttons, and
 * starts a colour tween and the audio. Each prime button passes its multiples to primeEffect,
 * which starts a wobble, spin and shrink coroutine on every still-visible matching tile and then
 * hides it. The reset button stops all of that and restores the tiles.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class AssSuShu : MonoBehaviour {
	public Button mbutton_prime2;
	public Button mbutton_prime3;
	public Button mbutton_prime5;
	public Button mbutton_reset;
	private List<Image> myList = new List<Image>();
	private List<int> multiplesOf2 = new List<int>();
	private List<int> multiplesOf3 = new List<int>();
	private List<int> multiplesOf5 = new List<int>();

	private Dictionary<int,Image> myDic = new Dictionary<int,Image> ();

	public float t;
	public float t2;
	private AudioSource myAudio;
	public Button close;
	public Button open;
	public GameObject cebianlan;
	public AudioClip clip;
	public Color color;
	void Awake  (){ 
		// Index 0 is skipped because GetComponentsInChildren returns this object's own Image
		// first; the rest become the tiles in hierarchy order.
		for(int i=0;i<GetComponentsInChildren <Image>().Length;i++)
		{
			 if(i>0)
			myList.Add (GetComponentsInChildren <Image>()[i]);
		}
			
		// With i running from 1 to 30, the three lists hold 15, 10 and 6 numbers.
		for (int i =1; i<31; i++) {
			if (i % 2 == 0) {
				multiplesOf2.Add (i);
			}
			 
		}
		for (int i =1; i<31; i++) {
			if (i % 3 == 0) {
				multiplesOf3.Add (i);
			}
			
		}
		for (int i =1; i<31; i++) {
			if (i % 5 == 0) {
				multiplesOf5.Add (i);
			}
		}
		
		myAudio = this.GetComponent<AudioSource> ();
	}
	
	// Use this for initialization
	void Start () {
		for (int i = 0; i < myList.Count; i++) {
			// Key i is tile i in hierarchy order, which the code treats as the number i + 1.
			myDic.Add (i,myList [i]);
		}

		mButton2 ();
		mButton3 ();
		mButton5 ();
		mButtonOpen ();
		mButtonClose ();
		mButtonReset ();

		StartCoroutine(ColorTo(transform.GetComponent<Image> ()));
		myAudio.Play ();

	}

	void mButtonOpen ()
	{
		open.onClick.AddListener (() => {
			cebianlan.gameObject.SetActive (true);
			open.gameObject.SetActive(false);
		});


	}
	void mButtonClose ()
	{
		close.onClick.AddListener (() => {
			cebianlan.gameObject.SetActive (false);
			open.gameObject.SetActive(true);

		});
		
		
	}

	void mButton2 ()
	{
		mbutton_prime2.onClick.AddListener (() => {
			primeEffect (multiplesOf2);
			// The button stays disabled after one click until reset re-enables it.
			mbutton_prime2.interactable = false;
		});
	 
	}
	void mButton3 ()
	{
		mbutton_prime3.onClick.AddListener (() => {
			primeEffect (multiplesOf3);
			mbutton_prime3.interactable= false;
		});

		 
	}
	void mButton5()
	{
		mbutton_prime5.onClick.AddListener (() => {
			primeEffect (multiplesOf5);
			mbutton_prime5.interactable = false;
		});
	}
	void mButtonReset ()
	{
		mbutton_reset.onClick.AddListener (() => {
			mbutton_prime2.interactable = true;
			mbutton_prime3.interactable= true;
			mbutton_prime5.interactable = true;
			// A tile still shaking or spinning is stopped, so it is not hidden again after the reset.
			StopAllCoroutines();

			// Keys 0 to 29 are restored, so the grid needs at least 30 tiles; iTween.Stop halts
			// any running tween before scale and rotation are set back.
			for(int i=0;i<30;i++)
			{
				iTween.Stop(myDic[i].gameObject);
				myDic[i].gameObject.GetComponent<RectTransform>().localScale = Vector3.one;
				 myDic[i].gameObject.GetComponent<RectTransform>().localRotation= Quaternion.identity;
				myDic[i].gameObject.SetActive(true);

	
			}

		});

		
		
	}
	

	void primeEffect(List<int> mylist)
	{
		for (int i = 0; i < mylist.Count; i++) { 
			// Number n maps to key n - 1, and hidden tiles are skipped: after the 2 pass has
			// hidden the even tiles, the 3 button animates only 3, 9, 15, 21 and 27.
			if (myDic [mylist [i]-1].gameObject.activeInHierarchy) {

				MergeEffect (myDic [mylist [i]-1]);
			}
			
		}
		
	}

 
	public void MergeEffect(Image  ima)
	{
		StartCoroutine (RotateTo(ima));
	}
	IEnumerator ColorTo(Image ima)
	{ 
		// Tweens the panel's own Image towards color over 0.1 s; the coroutine yields only once.
		iTween.ColorTo (ima.gameObject, color, 0.1f);//图片闪烁的方式一
		 
		yield return null;

	}
	

	IEnumerator RotateTo(Image ima)
	{
		// Nine steps of t seconds swing between 10 and -10 degrees and end back at 0. Six steps of
		// t2 then spin through 120, 240 and 0 twice while shrinking from 0.8 to 0.55. The tile
		// hides after 9t + 6t2, which is 2.1 s for t = 0.1 and t2 = 0.2.
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,10),t);
 
		yield return new WaitForSeconds (t);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,-10), t);

		yield return new WaitForSeconds (t);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,10),t);

		yield return new WaitForSeconds (t);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,-10), t);
		yield return new WaitForSeconds (t);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,10),t);

		 
		yield return new WaitForSeconds (t);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,-10), t);
		yield return new WaitForSeconds (t);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,10),t);

		 
		yield return new WaitForSeconds (t);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,-10), t);
		yield return new WaitForSeconds (t);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,0),t);

		 
		yield return new WaitForSeconds (t);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,120),t2);
		iTween.ScaleTo (ima.gameObject, new Vector3 (0.8f, 0.8f, 0.8f), t2);

		yield return new WaitForSeconds (t2);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,240), t2);
		iTween.ScaleTo (ima.gameObject, new Vector3 (0.75f, 0.75f, 0.75f), t2);

		yield return new WaitForSeconds (t2);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,0),t2);
		iTween.ScaleTo (ima.gameObject, new Vector3 (0.7f, 0.7f, 0.7f), t2);

		yield return new WaitForSeconds (t2);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,120),t2);
		iTween.ScaleTo (ima.gameObject, new Vector3 (0.65f, 0.65f, 0.65f), t2);

		yield return new WaitForSeconds (t2);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,240), t2);
		iTween.ScaleTo (ima.gameObject, new Vector3 (0.6f, 0.6f, 0.6f), t2);

		yield return new WaitForSeconds (t2);
		iTween.RotateTo(ima.gameObject, new Vector3(0,0,0),t2);
		iTween.ScaleTo (ima.gameObject, new Vector3 (0.55f, 0.55f, 0.55f), t2);

		yield return new WaitForSeconds (t2);
		ima.gameObject.SetActive (false);
		yield return new WaitForSeconds (t2);
		 
		iTween.ScaleTo(ima.gameObject,new Vector3 (1, 1, 1),t2);
	}
	
	
}
