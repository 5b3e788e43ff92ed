using UnityEngine;

/// <summary>
/// The car-build level: the parts, four hammer hits, the nut-bolt machine on both wheels and the glue on
/// the lights; once all four tasks are done, in any order, the stickering level loads.
/// </summary>
public class CarBuild : TaskLevel {

	/// <summary>
	/// The number of the next hammer hit, 1 to 4; CarBuildDrag points the arrow at that hit's spot.
	/// </summary>
	public static int hammercount = 1;
	int wheelsDone;
	Vector3 hammerPosition;
	Vector3 machinePosition;

	// Use this for initialization
	void Start () {
		hammercount = 1;
		hammerPosition = GameObject.Find ("hammer").transform.localPosition;
		machinePosition = GameObject.Find ("nbmachine").transform.localPosition;
		// The car chosen in car selection comes into view.
		GameObject.Find ("car" + GameManager.Instance.selectedcar_no).transform.localPosition = new Vector3 (0, 0, 0);
		Debug.Log ("CarBuild car" + GameManager.Instance.selectedcar_no);
	}

	public void rotate_Hammer (string part)
	{
		Debug.Log ("rotate_Hammer " + part + ", hit " + hammercount);
		iTween.RotateTo (GameObject.Find ("hammer"), iTween.Hash ("z", 30f, "time", 0.2f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutQuad, "loopType", iTween.LoopType.pingPong));
		Invoke ("hammer_Back", 1f);
	}

	void hammer_Back ()
	{
		hammercount++;
		if (tool_Back ("hammer", "hcollider", hammerPosition, hammercount > 4))
			task_Done ("hammer");
		else
			downArrow (4.066113f, 0.65f);
	}

	public void nutBolt_Machine (string part)
	{
		wheelsDone++;
		Debug.Log ("nutBolt_Machine " + part + ": " + wheelsDone + " of 2");
		iTween.RotateTo (GameObject.Find ("nbmachine"), iTween.Hash ("z", -360f, "time", 0.8f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
		Invoke ("machine_Back", 1f);
	}

	void machine_Back ()
	{
		if (tool_Back ("nbmachine", "ncollider", machinePosition, wheelsDone == 2)) {
			task_Done ("nut-bolt machine");
			return;
		}
		// The arrows as the machine's release leaves them.
		GameObject.Find ("nbmachine").GetComponent<tk2dSprite> ().SortingOrder = 15;
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}

	// The tool goes back upright to its place and, until its task is done, can be dragged again.
	bool tool_Back (string tool, string toolCollider, Vector3 place, bool done)
	{
		GameObject toolObject = GameObject.Find (tool);
		iTween.Stop (toolObject);
		toolObject.transform.localPosition = place;
		toolObject.transform.localRotation = Quaternion.Euler (0, 0, 0);
		GameObject.Find (toolCollider).transform.localRotation = Quaternion.Euler (0, 0, 0);
		if (!done) {
			toolObject.AddComponent<CarBuildDrag> ();
			toolObject.GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find (toolCollider).GetComponent<BoxCollider> ().enabled = true;
		}
		return done;
	}

	public void glue_Layer (string name)
	{
		Debug.Log ("glue_Layer " + name);
		task_Done ("glue");
	}
}
