using UnityEngine;

/// <summary>
/// The stickering level: the stickers, the nut-bolt machine on the bolt, the weld and the oil bottle; once
/// all four tasks are done, in any order, the final drive loads.
/// </summary>
public class Stickering : TaskLevel {

	bool weldDone;

	public void nutBolt_Machine (string part)
	{
		Debug.Log ("nutBolt_Machine " + part);
		Invoke ("machine_Done", 1f);
	}

	void machine_Done ()
	{
		task_Done ("nut-bolt machine");
	}

	public void rotateBottle (string part)
	{
		Debug.Log ("rotateBottle " + part);
		iTween.RotateTo (GameObject.Find ("obottle"), iTween.Hash ("z", 60f, "time", 0.5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutQuad));
		Invoke ("bottle_Done", 1.5f);
	}

	void bottle_Done ()
	{
		GameObject.Find ("ef").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		task_Done ("oil bottle");
	}

	// Update is called once per frame
	void Update ()
	{
		// The weld is done once every seam has faded and gone under Weld.
		if (weldDone)
			return;
		for (int i = 1; i <= 3; i++) {
			if (GameObject.Find ("Arrow" + i).transform.parent != GameObject.Find ("Weld").transform)
				return;
		}
		weldDone = true;
		task_Done ("weld");
	}
}
