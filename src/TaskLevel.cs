using UnityEngine;

/// <summary>
/// What the car-build and stickering levels share: the guide arrow, the parts to place, and four tasks that,
/// once all done in any order, load the next level.
/// </summary>
public class TaskLevel : MonoBehaviour {

	// Set in the Inspector to the number of parts the level holds.
	public int totalParts;
	int placedParts;
	int tasksDone;

	public void downArrow (float x, float y)
	{
		GameObject arrow = GameObject.Find ("Arrow");
		// The arrow bobs again from its new spot.
		iTween.Stop (arrow);
		Destroy (arrow.GetComponent<DownArrowEffect> ());
		arrow.transform.position = new Vector3 (x, y, 0);
		arrow.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		arrow.AddComponent<DownArrowEffect> ();
	}

	public void checkPart (GameObject part)
	{
		placedParts++;
		Debug.Log ("checkPart " + part.name + ": " + placedParts + " of " + totalParts);
		if (placedParts == totalParts)
			task_Done ("parts");
	}

	protected void task_Done (string task)
	{
		tasksDone++;
		Debug.Log (task + " done: " + tasksDone + " of 4 tasks");
		MainMenu.taskParticle ();
		if (tasksDone == 4) {
			MainMenu.taskCompleteParticle ();
			Invoke ("next_Level", 2f);
		}
	}

	void next_Level ()
	{
		Application.LoadLevel (Application.loadedLevel + 1);
	}
}
