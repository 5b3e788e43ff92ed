/*
 * Reacts to trigger contacts for several tools, choosing a branch by the name of the object this
 * script sits on: hcollider, ncollider, obottle, glue or wcollider. On a valid contact it hides
 * guide arrows and removes the drag script. It also disables or destroys colliders so the contact
 * cannot repeat. It then snaps the tool to a fixed spot with a 0.1 s iTween spring and passes the
 * touched object's name to CarBuild or Stickering for the next step. OnTriggerStay fades
 * arrow-tagged objects inside wcollider and reparents them under Weld once they are invisible.
 * Every scene object is looked up by name with GameObject.Find on each call.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		Debug.Log ("out OnTriggerEnter");
		// For hcollider, any object tagged "part" counts as a hit.
		if (gameObject.name == "hcollider") {
			Debug.Log ("out Colliding");
			if (other.gameObject.tag == "part") {
				Debug.Log ("in Colliding");
				// Alpha 0 hides the guide arrow without removing it from the scene.
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

				// Removing the drag script and disabling both colliders here, then destroying the
				// part's collider, keeps the same contact from firing again.
				Destroy (GameObject.Find ("hammer").GetComponent<CarBuildDrag> ());

				GameObject.Find ("hcollider").GetComponent<BoxCollider> ().enabled = false;

				GameObject.Find ("hammer").GetComponent<BoxCollider> ().enabled = false;
				Destroy(other.gameObject.GetComponent<BoxCollider>());
				gameObject.transform.localRotation = Quaternion.Euler(0f,0f,-30.76f);
				// The part's pulse effect is removed and its running iTween stopped, so it stays
				// still while the hammer works on it.
				Destroy (other.GetComponent<ScaleBtnEffect> ());

				iTween.Stop(other.gameObject);
				// Only these four part names move the hammer; any other part skips the move but
				// still reaches rotate_Hammer.
				if(other.gameObject.name == "part1a"){
					iTween.MoveTo(GameObject.Find("hammer"),iTween.Hash("x",3.85621f,"y",-2.490664f,"time",0.1f,"easetype",iTween.EaseType.spring));
				}
				if(other.gameObject.name == "part6a"){
					iTween.MoveTo(GameObject.Find("hammer"),iTween.Hash("x",-1.040357f,"y",-1.96f,"time",0.1f,"easetype",iTween.EaseType.spring));
				}
				if(other.gameObject.name == "part7a"){
					iTween.MoveTo(GameObject.Find("hammer"),iTween.Hash("x",-1.6f,"y",-1.34847f,"time",0.1f,"easetype",iTween.EaseType.spring));
				}
				if(other.gameObject.name == "part8a"){
					iTween.MoveTo(GameObject.Find("hammer"),iTween.Hash("x",-2.417622f,"y",-2.152002f,"time",0.1f,"easetype",iTween.EaseType.spring));
				}
				GameObject.Find ("CarBuild").GetComponent<CarBuild> ().rotate_Hammer (other.gameObject.name);
			}
		}

		// For ncollider, level index 2 hands the step to CarBuild and index 3 to Stickering; other
		// levels only log.
		if (gameObject.name == "ncollider") {
			Debug.Log ("out Colliding");
			if (other.gameObject.tag == "part") {
				if (Application.loadedLevel == 2) {
					GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
					GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
					Destroy (GameObject.Find ("nbmachine").GetComponent<CarBuildDrag> ());

					GameObject.Find ("nbmachine").GetComponent<BoxCollider> ().enabled = false;
					
					GameObject.Find ("ncollider").GetComponent<BoxCollider> ().enabled = false;
					Destroy (other.gameObject.GetComponent<BoxCollider> ());
					// part9a and part10a each move their own arrow to the same spot and snap the
					// machine to a different place.
					if (other.gameObject.name == "part9a") {
						GameObject.Find("Arrow1").transform.localPosition = new Vector2( 5.506474f,-1.846587f);
						iTween.MoveTo (GameObject.Find ("nbmachine"), iTween.Hash ("x",-1.695502f,"y",-2.788421f, "time", 0.1f, "easetype", iTween.EaseType.spring));
					}
					if (other.gameObject.name == "part10a") {
						GameObject.Find("Arrow2").transform.localPosition = new Vector2( 5.506474f,-1.846587f);
						iTween.MoveTo (GameObject.Find ("nbmachine"), iTween.Hash ("x",3.989315f,"y",-2.772094f, "time", 0.1f, "easetype", iTween.EaseType.spring));
					}
					GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
					GameObject.Find ("CarBuild").GetComponent<CarBuild> ().nutBolt_Machine (other.gameObject.name);
				}
				if (Application.loadedLevel == 3) {
					GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
					
					Destroy (GameObject.Find ("nbmachine").GetComponent<StickeringDrag> ());
					
					GameObject.Find ("nbmachine").GetComponent<BoxCollider> ().enabled = false;
					
					GameObject.Find ("ncollider").GetComponent<BoxCollider> ().enabled = false;
					Destroy (other.gameObject.GetComponent<BoxCollider> ());
					// The rotation and the move both run over 0.1 s at the same time.
					iTween.RotateTo (GameObject.Find ("nbmachine"), iTween.Hash ("z", 90f, "time", 0.1f, "easetype", iTween.EaseType.spring));

					iTween.MoveTo (GameObject.Find ("nbmachine"), iTween.Hash ("x",1.535434f,"y",-0.282396f, "time", 0.1f, "easetype", iTween.EaseType.spring));

					GameObject.Find ("Stickering").GetComponent<Stickering> ().nutBolt_Machine (other.gameObject.name);
				}
			}
		}


		if (gameObject.name == "obottle") {
			Debug.Log ("out Colliding");
			// This branch matches one part by exact name instead of by tag.
			if (other.gameObject.name == "part112b") {
				Debug.Log ("in Colliding");
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 14;
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				// Alpha 1 makes the "ef" sprite visible.
				GameObject.Find ("ef").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
				Destroy (GameObject.Find ("obottle").GetComponent<StickeringDrag> ());
				GameObject.Find ("obottle").GetComponent<BoxCollider> ().enabled = false;
				Destroy(other.gameObject.GetComponent<BoxCollider>());
				Destroy (other.GetComponent<ScaleBtnEffect> ());
				iTween.Stop(other.gameObject);
				iTween.MoveTo (GameObject.Find ("obottle"), iTween.Hash ("x",-0.6321979f,"y",-0.3834001f, "time", 0.1f, "easetype", iTween.EaseType.spring));
				GameObject.Find ("Stickering").GetComponent<Stickering> ().rotateBottle (other.gameObject.name);
			}
		}


		// For glue, only objects tagged "lights" count as a hit.
		if (gameObject.name == "glue") {
			Debug.Log ("out Colliding");
			if (other.gameObject.tag == "lights") {
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				
				Destroy (GameObject.Find ("glue").GetComponent<CarBuildDrag> ());
				
				GameObject.Find ("glue").GetComponent<BoxCollider> ().enabled = false;
				
				Destroy(other.gameObject.GetComponent<BoxCollider>());

				// The glue is turned at once, then springs to its fixed spot.
				gameObject.transform.localRotation = Quaternion.Euler(0f,0f,154.5f);
				iTween.MoveTo(GameObject.Find("glue"),iTween.Hash("x",4.332764f,"y",-1.938715f,"time",0.1f,"easetype",iTween.EaseType.spring));
				GameObject.Find ("CarBuild").GetComponent<CarBuild> ().glue_Layer (other.gameObject.name);
			}
		}
	}
	
	/// <summary>
	/// Runs on every physics step while another collider overlaps wcollider.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if (gameObject.name == "wcollider") {
			Debug.Log ("out Colliding");
			if (other.gameObject.tag == "arrow") {
				Debug.Log ("in Colliding");
				if (other.gameObject.GetComponent<tk2dSprite> ().color.a > 0f) {
					Debug.Log ("Yes in Rect of dust in if  condition ");
					// Each step lowers alpha by 0.01 and resets RGB to white; from full alpha it
					// takes about 100 steps to reach zero.
					other.gameObject.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, other.gameObject.GetComponent<tk2dSprite> ().color.a - 0.01f);
				} else {
					// Once the object is transparent, its collider is destroyed so the fade stops,
					// and it becomes a child of Weld.
					Destroy(other.gameObject.GetComponent<BoxCollider>());
					if (other.gameObject.tag == "arrow") {
						
						other.gameObject.transform.parent = GameObject.Find ("Weld").transform;
					}
				}
			}
			}
	}
	
	void OnTriggerExit(Collider other)
	{
		
		
		
	}


	// Update is called once per frame
	void Update () {
		
	}
}
