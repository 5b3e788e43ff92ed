/*
 * Builds the title scene. Start rolls a voice number, starts the bgsound music if idle and springs
 * the title, character and buttons into place. The towcar drives in for 5 seconds with its tyres
 * spinning, and then start_Animation stops the tyres and begins the looping button and title
 * effects. tab_OnPlay keeps the voice and particle objects alive across the load of scene 1. The
 * static task methods play particle sets and a random clip from voice1 to voice5, sharing the
 * static voiceNumber. Update forces landscape-left orientation every frame.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	public static float voiceNumber;
	void Start () {
		voiceNumber = 0;
		// Random.Range with ints excludes the upper bound, so voiceNumber is 1 to 5 and matches
		// voice1 to voice5.
		voiceNumber = Random.Range(1,6);
				// Play is only called when the source is idle, so a clip already running is not
				// restarted.
				if (!GameObject.Find ("bgsound").GetComponent<AudioSource> ().isPlaying) {
						GameObject.Find ("bgsound").GetComponent<AudioSource> ().Play ();		
				}

				Screen.fullScreen = false;
				objects_ComeInside ();
				iTween.RotateTo (GameObject.Find ("ping"), iTween.Hash ("z", 16.43f, "time", 1.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}

	void objects_ComeInside ()
	{
			Debug.Log ("objects_ComeInside");
			iTween.MoveTo (GameObject.Find ("title"), iTween.Hash ("x", -2.716949f, "y", 0.99f, "time", 1f, "easetype", iTween.EaseType.spring));
			iTween.MoveTo (GameObject.Find ("character"), iTween.Hash ("x", 3.24534f, "y", -1.450868f, "time", 2.5f, "easetype", iTween.EaseType.spring));
			iTween.MoveTo (GameObject.Find ("playbtn"), iTween.Hash ("x", 1.399511f, "y", -1.932598f, "time", 1f, "easetype", iTween.EaseType.spring));
			iTween.MoveTo (GameObject.Find ("ratebtn"), iTween.Hash ("x", 1.784173f, "y", -2.793508f, "time", 1f, "easetype", iTween.EaseType.spring));
		// The tow takes 5 seconds, and its oncomplete calls start_Animation, which stops the tyre
		// spin started just below.
		iTween.MoveTo (GameObject.Find ("towcar"), iTween.Hash ("x", -1.119774f, "y", -2.141362f, "time", 5f, "easetype", iTween.EaseType.linear, "oncomplete", "start_Animation", "oncompletetarget", this.gameObject));
		for (int i =1; i<=2; i++) {
						iTween.RotateTo (GameObject.Find ("tyre" + i), iTween.Hash ("z", -1080f, "time", 2.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
				}
	}

	void start_Animation()
	{	
		for (int i =1; i<=2; i++) {
			iTween.Stop(GameObject.Find ("tyre" + i));
				}

		GameObject.Find ("playbtn").AddComponent<ButtonEffect> ();
		GameObject.Find ("ratebtn").AddComponent<ButtonEffect> ();
		// 1080 degrees is three full turns over 5 seconds, looping with an elastic ease.
		iTween.RotateTo (GameObject.Find ("ratebtn"), iTween.Hash ("z", 1080f, "time",5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.loop));
		iTween.ScaleTo (GameObject.Find ("playbtn"),iTween.Hash ("x",1f ,"y",1f, "time",5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.loop));	
		iTween.ScaleTo (GameObject.Find ("title"),iTween.Hash ("x",1f ,"y",1.06f, "time",1f, "delay", 1f,"easetype", iTween.EaseType.easeInOutBack, "loopType", iTween.LoopType.pingPong));	
	}

	void tab_OnPlay()
	{
		Debug.Log ("tab_OnPlay");
		// These objects survive the load of scene 1, and the static methods below find their voice
		// and particle children by name; a missing name makes Find return null and the Play call
		// throw.
		DontDestroyOnLoad(GameObject.Find("VoiceSounds"));
				DontDestroyOnLoad (GameObject.Find ("finaltaskparticlesparent"));
				DontDestroyOnLoad (GameObject.Find ("newparticles"));
				Application.LoadLevel (1);
	}

	void tab_OnRate()
	{
		Debug.Log ("tab_Onrate");
		TsAdsManager.RateUs ();
			}
	
	public static void taskParticle()
	{
				voiceNumber = Random.Range (1,6);

		
			// particle1 through particle6 must all exist.
			for (int i = 1; i<=6; i++) {
				GameObject.Find ("particle" + i).GetComponent<ParticleSystem> ().Play ();
			}
		
				GameObject.Find ("voice" + voiceNumber).GetComponent<AudioSource> ().Play ();
	}
	public static void taskCompleteParticle ()
	{
				voiceNumber = UnityEngine.Random.Range (1, 6);
			GameObject.Find ("voice" + voiceNumber).GetComponent<AudioSource> ().Play ();
		for (int i =1 ;i <=6; i++) {
			GameObject.Find ("finaltaskparticles" + i).GetComponent<ParticleSystem> ().Play ();
		}
	}

	public  static void taskafterattachParts()
	{

				voiceNumber = Random.Range (1, 6);
				GameObject.Find ("voice" + voiceNumber).GetComponent<AudioSource> ().Play ();
				GameObject.Find ("fixnewpar").GetComponent<ParticleSystem> ().Play ();
	}
	// Update is called once per frame
	void Update () 
	{
		// voiceNumber is rolled again every frame, though each static method draws its own value
		// before use.
		voiceNumber = Random.Range (1, 6);
		// This is reapplied on every frame rather than only once in Start.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
