/*
 * Lets the player drag car parts and tools with the mouse and snaps a part into place once it is
 * carried close enough to its target. OnMouseDown records the grab offset and then acts on the
 * object's name or "parts" tag: it raises the sorting order, pauses the part's iTween, shows the
 * target sprite named after the part plus "a" as a guide, or moves the CarBuild arrow. OnMouseDrag
 * follows the cursor and runs the snap test for parts. OnMouseUp puts the object back at the local
 * position saved in Start and restores its look. Each handler ends by raising its matching event.
 */
using UnityEngine;

public class CarBuildDrag : MonoBehaviour
{
    public event System.Action ActionDownEvent;

    public event System.Action ActionMoveEvent;

    public event System.Action ActionUpEvent;

    /// <summary>
    /// Only the z component is read, as the depth given to ScreenToWorldPoint when turning the
    /// mouse position into world space.
    /// </summary>
    private Vector3 screenPoint;

   /// <summary>
   /// World-space gap between the object and the cursor at press time; adding it while dragging
   /// keeps the object from jumping so its centre sits under the cursor.
   /// </summary>
   private Vector3 offset;
   /// <summary>
   /// Local position captured in Start; OnMouseUp restores it, so any dropped object returns to its
   /// starting spot.
   /// </summary>
   public Vector3 my_position;
   /// <summary>
   /// Name of the guide sprite shown by colorOn on press; OnMouseUp hides it again, so it must be
   /// set by a press before a release of a "parts" object.
   /// </summary>
   public string partscolor;
   
   // Use this for initialization
   void Start ()
   {
	my_position = transform.localPosition;
				      
}
         
		/// <summary>
		/// Snap test, run on every drag frame: the part snaps when both axes lie strictly within
		/// 0.2 world units of the target. With the target at (1.0, 2.0), a part at (1.15, 1.9)
		/// falls inside (0.8, 1.2) by (1.8, 2.2) and snaps. On a snap, the drag, scale effect and
		/// collider are removed so the part can't be picked up again. The part is hidden and the
		/// target is made opaque. CarBuild.checkPart is then told. Both names must resolve, or Find
		/// returns null and the access throws.
		/// </summary>
		void place_sprites(string first_object,string second_object)
		{
			if (GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 0.2f) 
		     {
			  	if (GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 0.2f)
					{
						if (GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 0.2f) 
						    {
									if (GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 0.2f) 
									   {	
											Destroy(GameObject.Find(first_object).GetComponent<CarBuildDrag>());
											Destroy(GameObject.Find(first_object).GetComponent<ScaleBtnEffect>());
											Destroy(GameObject.Find(first_object).GetComponent<BoxCollider>());
											GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
											GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
											GameObject.Find("CarBuild").GetComponent<CarBuild>().checkPart(gameObject);
									}
						    }
				    }
		 }
	}

	/// <summary>
	/// Shows the target as a guide: part12 and part13 get a fully opaque target, and every other
	/// part gets alpha 0.5.
	/// </summary>
	void colorOn(string first_object,string second_object)
       { 
	       partscolor = second_object;
	       if (first_object == "part12") 
		{
			GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		}    
	       else if (first_object == "part13") 
	       {
		    GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
	       }
	       else 
	       {
			GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);
	       }
       }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

	        // The hammer tilts while held, and CarBuild.hammercount values 1 to 4 each pick an
	        // arrow spot; any other count leaves the arrow where it is.
	        if(transform.name == "hammer")
		{
		   	  gameObject.transform.localRotation = Quaternion.Euler(0, 0, -33.75f);
			  if (CarBuild.hammercount == 1) {
						GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(2.116506f,-1.121358f);
			     }
			   if (CarBuild.hammercount == 2) {
						GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(-2.36836f,-0.8481677f);
			     }
			   if (CarBuild.hammercount == 3) {
						GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(-3.195746f,-0.03857541f);
			     }
			   if (CarBuild.hammercount == 4) {
						GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(-3.898578f,-0.9905135f);
			     }
		}
		// Sorting order 60 draws the held part above the order 17 it gets back on release. Pausing
		// its iTween stops the idle animation from fighting the drag until OnMouseUp resumes it.
		// For "part5", the guide is "part5a".
		if(gameObject.tag =="parts")
		{
				gameObject.transform.localScale = new Vector3(1f,1f,0);
		      	gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
			iTween.Pause(gameObject);
			colorOn (transform.name,transform.name + "a");
		}
		// Swaps the single "Arrow" hint for Arrow1 and Arrow2 while held; OnMouseUp swaps them
		// back.
		if(transform.name =="nbmachine")
		{
				gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
						
			     GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
			     for (int i = 1; i <= 2; i++) {
									GameObject.Find("Arrow" + i).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
			     }
		}
		if(transform.name =="glue")
		{
				gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
				GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(4.070000f,-0.79f);	
		}
        if (ActionDownEvent != null) {
            ActionDownEvent();
        }
    }   

    void OnMouseDrag()
    {
	        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
	        // The offset from the press is added back here, and z is forced to 0 when the position
	        // is written.
	        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
	        gameObject.transform.position = new Vector3(cursorPosition.x, cursorPosition.y, 0f);

		if(transform.gameObject.tag == "parts")
		{
		      // The snap happens mid-drag as soon as the part enters the target box, not on
		      // release.
		      place_sprites (transform.name ,transform.name + "a");
		}
        if (ActionMoveEvent != null) {
            ActionMoveEvent();
        }
	    
    }
    void OnMouseUp()
    {   		
	    Cursor.visible = true;
	    transform.localPosition = my_position;
	    if(gameObject.tag == "parts" )
				{
							// This relies on partscolor having been set by colorOn in the matching
							// OnMouseDown.
							GameObject.Find(partscolor).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0);
						gameObject.GetComponent<tk2dSprite>().SortingOrder = 17;
					iTween.Resume(gameObject);
				}
		if (transform.name == "hammer") {
						GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(4.066113f,0.65f);
						gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
				}
		if (transform.name == "nbmachine") {
			     GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
			 		gameObject.GetComponent<tk2dSprite>().SortingOrder = 15;
			     for (int i = 1; i <= 2; i++) {
									GameObject.Find("Arrow" + i).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
			     }
				}
		if (transform.name == "glue") {
						// Unlike the other tools, glue keeps sorting order 60 after release.
						gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
						GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(-3.701508f,-1.455370f);		
				}
        if (ActionUpEvent != null) {
            ActionUpEvent();
        }
    }
}
