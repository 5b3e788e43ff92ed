using UnityEngine;

public class bgScrollling : MonoBehaviour {
	// a speed variable that we can set in the editor
	public float speed;
	// vector2 for saving the original offset
	private Vector2 savedOffset;
    
	void Start () {    
		// save the original offset for resetting it later
		savedOffset = GetComponent<Renderer> ().sharedMaterial.GetTextureOffset ("_MainTex");
		// Sorting order 50 draws both particle systems above the sprites.
		GameObject.Find("collision").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 50;
		GameObject.Find ("collision").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("partical1").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 50;
		GameObject.Find ("partical1").GetComponent<ParticleSystem> ().Play ();
	}
    
	void Update () {
		// this will simply store a float value that always changes between 0 and 1 
		// @see http://docs.unity3d.com/ScriptReference/Time-time.html 
		float offset = Mathf.Repeat (Time.time * speed, 1);
		// Writes a log entry every frame.
		Debug.Log ("X1 :" + offset);
		Vector2 newOffset= new Vector2( offset,0);   
		// manipulate offset of part (more precisely: 'the offset in an assigned texture') 
		// @see http://docs.unity3d.com/ScriptReference/Material.SetTextureOffset.html 
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", newOffset);
        
	}
    
	void OnDisable(){
		// set the offset back to the stored values
	GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
