/*
 * Lets the player drag a sprite with the mouse and reacts to the drag according to the object's
 * name or tag. OnMouseDown records the grab offset and starts effects for each named tool.
 * OnMouseDrag moves the object and, for objects tagged parts, tests each frame whether the part
 * sits near the target of the same name plus "b". OnMouseUp returns the object to the local
 * position captured in Start and undoes those effects. Each handler ends by raising its event for
 * outside listeners.
 */
using UnityEngine;

public class StickeringDrag : MonoBehaviour {

    Vector3 screenPoint;
    /// <summary>
    /// Difference between the object's position and the pointer's world point at press time. Adding
    /// it back while dragging keeps the grab point under the pointer instead of jumping the
    /// object's centre to it.
    /// </summary>
    Vector3 offset;

    public event System.Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;
    /// <summary>
    /// Home local position taken in Start; OnMouseUp puts the object back here after every release.
    /// </summary>
    public Vector3 my_position;
    /// <summary>
    /// Name of the target sprite made half-visible on press, kept so OnMouseUp can hide it again.
    /// </summary>
    public string partscolor;

    void Start () {
        my_position = transform.localPosition;
    }

    /// <summary>
    /// Snaps a part onto its target when their positions differ by less than 0.2 on both x and y,
    /// with strict bounds. For example, a part at (1.1, 0.0) and a target at (1.0, 0.1) pass all
    /// four tests. Removing this component and the collider ends mouse handling for the part, and
    /// because Destroy is deferred to frame end the remaining lines still run.
    /// </summary>
    void place_sprites (string first_object, string second_object) {
        if (GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x-0.2f)
                if (GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y-0.2f)
                        if(GameObject.Find(first_object).transform.position.x<GameObject.Find(second_object).transform.position.x+0.2f)
                            if(GameObject.Find(first_object).transform.position.y<GameObject.Find(second_object).transform.position.y+0.2f)
            {
                
                Destroy(GameObject.Find(first_object).GetComponent<StickeringDrag>());
                Destroy(GameObject.Find(first_object).GetComponent<ScaleBtnEffect>());
                Destroy(GameObject.Find(first_object).GetComponent<BoxCollider>());
                // The part turns invisible and the target fully opaque, so the placed look comes
                // from the target sprite.
                GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Stickering").GetComponent<Stickering>().checkPart(gameObject);
                MainMenu.taskafterattachParts();
            }
    }
    void colorOn(string first_object, string second_object)
    {
        partscolor = second_object;
        GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);

    }
    void OnMouseDown()
    {
      
        //-----------------------------------------------
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        //--------------------------------------------------
        if (transform.name == "hammer")
        {


            gameObject.transform.localRotation = Quaternion.Euler(0, 0, -33.75f);
            // Only counts 1 to 4 move the arrow; any other count leaves it where it is.
            if (CarBuild.hammercount == 1)
            {
                GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(2.116506f, -1.121358f);
            }
            if (CarBuild.hammercount == 2)
            {
                GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(-2.36836f, -0.8481677f);
            }
            if (CarBuild.hammercount == 3)
            {
                GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(-3.195746f, -0.03857541f);
            }
            if (CarBuild.hammercount == 4)
            {
                GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(-3.898578f, -0.9905135f);
            }
        }
        if(gameObject.tag=="parts")
        {
            // Sorting 60 lifts the part above other sprites, and pausing its iTween stops the
            // tween from moving it under the pointer until OnMouseUp resumes it.
            gameObject.transform.localScale = new Vector3(1, 1, 0);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            iTween.Pause(gameObject);
            colorOn(transform.name, transform.name+"b");
        }
        GameObject arrow = GameObject.Find("Arrow");

        if (transform.name == "nbmachine")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            arrow.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
             GameObject.Find("Stickering").GetComponent<Stickering>().downArrow(1.157076f, -0.3095065f);
        }
        if (transform.name == "glue")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(4.07f, -0.79f);
        }

        if(transform.name=="welder")
        {
            GameObject.Find("welder").GetComponent<AudioSource>().Play();
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Play();
            
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            arrow.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

            // Lifts Arrow1 to Arrow3 to sorting 60 while the welder is held; OnMouseUp drops them
            // to -5.
            for (int i = 1; i <= 3; i++)
            {
                GameObject.Find("Arrow" + i).GetComponent<tk2dSprite>().SortingOrder = 60;
            }

        }


        if (transform.name=="obottle")
        {
            GameObject.Find("Stickering").GetComponent<Stickering>().downArrow(0.182495f, -0.55f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 100;
        }

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

    }
   void OnMouseDrag()
    {
        //-----------------------------------------------
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        //--------------------------------------------------

        if (transform.name == "welder")
        {
            // The welder moves only while the new point lies strictly inside x 2 to 6 and y -4 to
            // 1. Outside that box it stays at its last accepted position rather than being clamped
            // to the edge.
            if (curPosition.x < 6 && curPosition.x > 2 && curPosition.y < 1 && curPosition.y > -4)
                gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        }
        else
          {
            gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        }

        if (transform.tag == "parts")
        {
            // Placement is retested on every drag frame, so a part snaps as soon as it enters the
            // target box, before release.
            place_sprites(transform.name, transform.name + "b");
        }

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

   void OnMouseUp()
    {
        Cursor.visible = true;
        // The snap back happens for every object, placed parts included; a placed part is already
        // transparent.
        gameObject.transform.localPosition = my_position;
        if (gameObject.tag=="parts")
        {
          // Once place_sprites has removed this component and its collider, this handler no longer
          // runs for that part, so the opaque target it set is not faded here.
          GameObject.Find(partscolor).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 17;
           iTween.Resume(gameObject);
        }

        if (transform.name=="hammer")
        {
           
            GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(4.066113f, 0.65f);
            // Clears the -33.75 degree tilt applied on press.
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }

        if (transform.name=="nbmachine")
        {
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Stickering").GetComponent<Stickering>().downArrow(-4.01595f, 0.2125428f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 15;
        }
        if (transform.name=="welder")
        {
            GameObject.Find("welder").GetComponent<AudioSource>().Stop();
            GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
                gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            for (int i = 1; i <= 3; i++)
            {
                GameObject.Find("Arrow" + i).GetComponent<tk2dSprite>().SortingOrder = -5;
            }
        }
        if (transform.name == "obottle")
        {
            GameObject.Find("Stickering").GetComponent<Stickering>().downArrow(-4.045057f, -1.097988f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 14;
        }
        if (transform.name == "glue")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            GameObject.Find("CarBuild").GetComponent<CarBuild>().downArrow(-3.701508f, -1.45537f);
        }

        // Events fire after the object-specific work, so listeners see the restored position.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

    }






}
