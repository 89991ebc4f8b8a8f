/*
 * Lets the player drag a sprite with the mouse or a single touch, and reacts to drops according to
 * the build index of the loaded scene. On press it records where the object was, works out the
 * grab offset, pauses the object's iTween animation, draws it on top and shows a hint sprite.
 * While dragging it moves the object and checks whether it sits inside a target rectangle's
 * renderer bounds. If the object's name or tag matches that target, it calls the scene's
 * controller, hides the hint and removes this component. A release without an accepted drop snaps
 * the object back, resumes its animation and restores its draw order. Each of the three phases
 * then raises its own event for outside listeners.
 */
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider; this
/// attribute makes Unity add a BoxCollider2D along with the component, and that box is the area the
/// player can grab.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour {

    public GameObject Rect1;

    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint on press and on every drag
    /// frame; this class never writes it, so both conversions use the same depth and the offset
    /// stays consistent.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// The vector from the pointer's world point to the object's position at the moment of the
    /// press, added back every drag frame so the object does not jump to centre on the pointer.
    /// </summary>
    private Vector3 offset;


    /// <summary>
    /// Raised after the press, after every drag frame and after the release. Each is raised only
    /// when at least one handler is subscribed.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;


    /// <summary>
    /// Static, so one value is shared by every Drag in the scene and readable by other classes;
    /// each press overwrites it with the pressed object's position, and OnMouseUp moves the object
    /// back to it.
    /// </summary>
    public static Vector2 setPosOnUP;


    /// <summary>
    /// Runs once per press on this object's collider. Every GameObject.Find below needs an active
    /// object with that exact name in the scene, otherwise Find returns null and the chained
    /// GetComponent call throws.
    /// </summary>
    void OnMouseDown()
    {
        // Turning multi-touch off keeps input to one touch, so one drag runs at a time and the
        // shared setPosOnUP is not overwritten mid-drag by a second object.
        Input.multiTouchEnabled = false;
        GameObject.Find("pick").GetComponent<AudioSource>().Play();

        // Example: object at (2, 1) and pointer at world (1.5, 1.2) give an offset of (0.5, -0.2);
        // dragging the pointer to (3, 0) later puts the object at (3.5, -0.2).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        // Saved before any scene branch runs, so it holds the position before this drag starts; a
        // drop that is not accepted returns the object here.
        setPosOnUP = gameObject.transform.position;

        // Selection

        if (Application.loadedLevel == 1)
        {

            // In the selection scene each fruit tag lights its own hint sprite, indication1 to
            // indication3, matching the three drop rectangles checked in OnMouseDrag.
            if (gameObject.transform.tag == "apples")
            {
                // Pausing the iTween animation stops it from moving or scaling the object while
                // the player holds it; OnMouseUp resumes it.
                iTween.Pause(gameObject);
                // Order 10 draws the held object above the resting sprites, which return to order
                // 2 on release or drop.
                gameObject.GetComponent<Renderer>().sortingOrder = 10;
                gameObject.transform.localScale = new Vector2(1, 1);
                // Alpha 1 shows the hint; both a release and an accepted drop set its alpha back
                // to 0.
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            }
            if (gameObject.transform.tag == "oranges")
            {
                iTween.Pause(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 10;
                gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            }
            if (gameObject.transform.tag == "strawbery")
            {
                iTween.Pause(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 10;
                gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            }
        }

        //Cutting
        if (Application.loadedLevel == 4)
        {

            // In the cutting scene all three fruit tags light indication1, since every fruit goes
            // to the single rect1 target.
            if (gameObject.transform.tag == "apples")
            {
                iTween.Pause(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 10;
                gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            }
            if (gameObject.transform.tag == "oranges")
            {
                iTween.Pause(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 10;
                gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            }
            if (gameObject.transform.tag == "strawbery")
            {
                iTween.Pause(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 10;
                gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            }
        }

        //Mixing

        if (Application.loadedLevel == 5)
        {

            // Baskets are matched by tag and keep their sorting order, unlike every other branch
            // here.
            if (gameObject.transform.tag == "baskets")
            {
                iTween.Pause(gameObject);
                gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            }
            // The mixing items are matched by object name, not tag, so each of them needs this
            // exact name.
            if (gameObject.transform.name == "sugarPot")
            {
                iTween.Pause(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 10;
                // The item goes to 10 and its layer sprite to 11, so the layer stays drawn one
                // step above its container while dragged.
                GameObject.Find("sugarLayer").GetComponent<Renderer>().sortingOrder = 11;
                gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            }
            if (gameObject.transform.name == "glassWater")
            {
                iTween.Pause(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 10;
                GameObject.Find("waterLayer").GetComponent<Renderer>().sortingOrder = 11;
                gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            }
            if (gameObject.transform.name == "glassLemon")
            {
                iTween.Pause(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 10;
                GameObject.Find("lemonLayer").GetComponent<Renderer>().sortingOrder = 11;
                gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            }
        }

        // Packing

        if (Application.loadedLevel == 8)
        {

            // Any object tagged "jars" qualifies, so one branch serves every jar in the packing
            // scene.
            if (gameObject.transform.tag == "jars")
            {
                iTween.Pause(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 10;
                gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            }
        }

        //Loading


        if (Application.loadedLevel == 9)
        {

            // Boxes light indication2, the same hint the loading branch in OnMouseDrag hides on a
            // drop.
            if (gameObject.transform.tag == "boxes")
            {
                iTween.Pause(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 10;
                gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            }
        }
            
		// Raised after the scene-specific setup, so handlers see the object already paused and
		// raised.
		if ( ActionDownEvent != null )
        {
            ActionDownEvent();
        }
  

    }


    /// <summary>
    /// Runs every frame while the button or touch is held after a press on this object. The object
    /// follows the pointer, then a drop is tested against this frame's position, so a target
    /// accepts an item as soon as it is dragged inside, without waiting for release.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // The pointer's world point plus the offset saved on press; see the worked example in
        // OnMouseDown.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

		//Selection 

		if (Application.loadedLevel == 1)
		{

			// The four nested tests check that the object's position, not the pointer's, is
			// strictly inside rect1's axis-aligned renderer bounds. With bounds min (-1, -1) and
			// max (1, 1), a position of (0.5, 0.2) passes, and x = 1 exactly fails.
			if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
			{

				if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
						{

							// Only the four apple names are accepted by rect1; an orange or
							// strawberry inside it does nothing, stays draggable and snaps back
							// when released.
							if (transform.name == "apple1")
							{
								// Drops the item back to the resting order 2 so it is drawn among
								// the placed items.
								gameObject.GetComponent<Renderer>().sortingOrder = 2;
                           
								// Hands the placed item to the selection controller; which method
								// is called depends only on the object's name.
								GameObject.Find("SelectFruits").GetComponent<SelectFruits>().apple1();
								// Destroy takes effect after the current frame, so the rest of
								// this call, including ActionMoveEvent, still runs. After that
								// this object gets no more mouse callbacks, so the controller call
								// runs once per item and OnMouseUp never snaps it back.
								Destroy(gameObject.GetComponent<Drag>());

								// Hides the hint, because OnMouseUp, which normally hides it, will
								// not run for this object.
								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "apple2")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("SelectFruits").GetComponent<SelectFruits>().apple2();

								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "apple3")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("SelectFruits").GetComponent<SelectFruits>().apple3();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "apple4")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("SelectFruits").GetComponent<SelectFruits>().apple4();

								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

						}

					}
				}
			}


			// rect2 accepts only the orange names and clears indication2, the hint lit for the
			// "oranges" tag.
			if (curPosition.x > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.x)
			{

				if (curPosition.x < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.y)
						{

							if (transform.name == "orange1")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("SelectFruits").GetComponent<SelectFruits>().orange1();

								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "orange2")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("SelectFruits").GetComponent<SelectFruits>().orange2();


								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "orange3")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("SelectFruits").GetComponent<SelectFruits>().orange3();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "orange4")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("SelectFruits").GetComponent<SelectFruits>().orange4();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

						}

					}
				}
			}


			// rect3 accepts only the strawbery names and clears indication3.
			if (curPosition.x > GameObject.Find("rect3").GetComponent<Renderer>().bounds.min.x)
			{

				if (curPosition.x < GameObject.Find("rect3").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rect3").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rect3").GetComponent<Renderer>().bounds.max.y)
						{

							if (transform.name == "strawbery1")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("SelectFruits").GetComponent<SelectFruits>().strawbery1();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "strawbery2")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("SelectFruits").GetComponent<SelectFruits>().strawbery2();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "strawbery3")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("SelectFruits").GetComponent<SelectFruits>().strawbery3();

								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "strawbery4")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("SelectFruits").GetComponent<SelectFruits>().strawbery4();

								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}
						}
					}
				}
			}
		}

		//Cutting
		if (Application.loadedLevel == 4)
		{

			// In the cutting scene one rect1 target accepts all twelve fruit names, each routed to
			// its own CuttingFruits method, and all clear indication1.
			if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
			{

				if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
						{

							if (transform.name == "apple1")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("CuttingFruits").GetComponent<CuttingFruits>().apple1();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "apple2")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("CuttingFruits").GetComponent<CuttingFruits>().apple2();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "apple3")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

								GameObject.Find("CuttingFruits").GetComponent<CuttingFruits>().apple3();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "apple4")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

                                GameObject.Find("CuttingFruits").GetComponent<CuttingFruits>().apple4();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "orange1")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

                                GameObject.Find("CuttingFruits").GetComponent<CuttingFruits>().orange1();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "orange2")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

                                GameObject.Find("CuttingFruits").GetComponent<CuttingFruits>().orange2();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "orange3")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

                                GameObject.Find("CuttingFruits").GetComponent<CuttingFruits>().orange3();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "orange4")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

                                GameObject.Find("CuttingFruits").GetComponent<CuttingFruits>().orange4();

								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "strawbery1")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

                                GameObject.Find("CuttingFruits").GetComponent<CuttingFruits>().strawbery1();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "strawbery2")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

                                GameObject.Find("CuttingFruits").GetComponent<CuttingFruits>().strawbery2();

								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "strawbery3")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

                                GameObject.Find("CuttingFruits").GetComponent<CuttingFruits>().strawbery3();
								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "strawbery4")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 2;

                                GameObject.Find("CuttingFruits").GetComponent<CuttingFruits>().strawbery4();

								Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

						}

					}
				}
			}


		}

		// MIxing
		
        if (Application.loadedLevel == 5)
		{

			// In the mixing scene every ingredient goes to rect1 and is dispatched by name to
			// MixingIngredients.
			if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
			{

				if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
						{

							// Baskets keep their sorting order on drop, matching OnMouseDown,
							// which did not raise it.
							if (transform.name == "basketApple")
							{
								GameObject.Find("MixingIngredients").GetComponent<MixingIngredients>().basketApple();
                                Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "basketOrange")
							{
								GameObject.Find("MixingIngredients").GetComponent<MixingIngredients>().basketOrange();
                                Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "basketStrawbery")
							{
								GameObject.Find("MixingIngredients").GetComponent<MixingIngredients>().basketStrawbery();

                                Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}


							if (transform.name == "sugarPot")
							{
								// Container at 4 and layer at 5 replace the drag values 10 and 11,
								// keeping the layer one step above its container at rest.
								gameObject.GetComponent<Renderer>().sortingOrder = 4;
								GameObject.Find("sugarLayer").GetComponent<Renderer>().sortingOrder = 5;
								GameObject.Find("MixingIngredients").GetComponent<MixingIngredients>().sugarPot();

                                Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

							if (transform.name == "glassWater")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 4;
								GameObject.Find("waterLayer").GetComponent<Renderer>().sortingOrder = 5;
								GameObject.Find("MixingIngredients").GetComponent<MixingIngredients>().glassWater();

                                Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}



							if (transform.name == "glassLemon")
							{
								gameObject.GetComponent<Renderer>().sortingOrder = 4;
								GameObject.Find("lemonLayer").GetComponent<Renderer>().sortingOrder = 5;
								GameObject.Find("MixingIngredients").GetComponent<MixingIngredients>().glassLemon();
                                Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}

						}


					}
				}
			}

		}

        	// Packing
		if (Application.loadedLevel == 8)
       
		{

			// The packing target takes any object tagged "jars", so placeJars runs once for each
			// jar dropped.
			if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
			{

				if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
						{

							if (gameObject.transform.tag == "jars" )
							{
                                GameObject.Find("JarPacking").GetComponent<JarPacking>().placeJars();

                                Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}


						}

					}
				}
			}

		}

		// Loading
		if (Application.loadedLevel == 9)
		{

			// The loading target takes any object tagged "boxes" and clears indication2.
			if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
			{

				if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
						{

							if (gameObject.transform.tag == "boxes" )
							{
                                GameObject.Find("LoadingScene").GetComponent<LoadingScene>().placeBoxes();

                                Destroy(gameObject.GetComponent<Drag>());

								GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

							}
						}
					}
				}
			}

        }
        // Raised on every drag frame, including the frame in which a drop was accepted and the
        // component was marked for removal.
        if ( ActionMoveEvent != null )
        {
            ActionMoveEvent();
        }
    }

	#region "Event."

	/// <summary>
	/// Only reached when the drag ended without an accepted drop, because an accepted drop removes
	/// this component first.
	/// </summary>
	void OnMouseUp()
	{
		// Makes the cursor visible again on every release.
		Cursor.visible = true;
		// Returns the object to where it was on press; setPosOnUP was written by this object's own
		// OnMouseDown, since only one drag runs at a time.
		gameObject.transform.position = setPosOnUP;

		// The "drop" sound plays on every release that reaches this method, even though the item
		// went back to its start.
		GameObject.Find("drop").GetComponent<AudioSource>().Play();
		//Selection 
		if (Application.loadedLevel == 1)
		{

			// Each branch undoes its OnMouseDown counterpart: resume the animation, restore the
			// resting sorting order and hide the same hint that was lit.
			if (gameObject.transform.tag == "apples") {
				iTween.Resume(gameObject);
				gameObject.GetComponent<Renderer>().sortingOrder = 2;
				GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			}
			if (gameObject.transform.tag == "oranges") { 
				iTween.Resume (gameObject);
				gameObject.GetComponent<Renderer>().sortingOrder = 2;
				GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

			}
			if (gameObject.transform.tag == "strawbery") {
				iTween.Resume (gameObject);
				gameObject.GetComponent<Renderer>().sortingOrder = 2;
				GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			}
		}



		//Cutting
		if (Application.loadedLevel == 4)
		{
			
			if (gameObject.transform.tag == "apples") {
				iTween.Resume(gameObject);
				gameObject.GetComponent<Renderer>().sortingOrder = 2;
				GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			}
			if (gameObject.transform.tag == "oranges") { 
				iTween.Resume (gameObject);
				gameObject.GetComponent<Renderer>().sortingOrder = 2;
				GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

			}
			if (gameObject.transform.tag == "strawbery") {
				iTween.Resume (gameObject);
				gameObject.GetComponent<Renderer>().sortingOrder = 2;
				GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			}
		}

		//MIxing
		if (Application.loadedLevel == 5)
		{

			// Baskets only resume and hide the hint, since their sorting order was never raised.
			if (gameObject.transform.tag == "baskets") {
				iTween.Resume (gameObject);
				GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			
            }

            if (gameObject.transform.name == "sugarPot")
            {
              
                iTween.Resume(gameObject);
                // Restores container 4 and layer 5, the same resting values an accepted drop sets
                // in OnMouseDrag.
                gameObject.GetComponent<Renderer>().sortingOrder = 4;
                GameObject.Find("sugarLayer").GetComponent<Renderer>().sortingOrder = 5;
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            }

            if (gameObject.transform.name == "glassWater")
            {
                iTween.Resume(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 4;
                GameObject.Find("waterLayer").GetComponent<Renderer>().sortingOrder = 5;
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            }


            if (gameObject.transform.name == "glassLemon")
            {
                iTween.Resume(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 4;
                GameObject.Find("lemonLayer").GetComponent<Renderer>().sortingOrder = 5;
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            }

				
		}

		//Packing
		if (Application.loadedLevel == 8)
		{

			// Jars return to order 2.
			if (gameObject.transform.tag == "jars") {

				iTween.Resume(gameObject);
				gameObject.GetComponent<Renderer>().sortingOrder = 2;
				GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

            }
        }

		//Loading
		if (Application.loadedLevel == 9)
		{

			if (gameObject.transform.tag == "boxes") {
				iTween.Resume(gameObject);
				// Boxes rest at order 3 rather than the 2 used by the other scenes.
				gameObject.GetComponent<Renderer>().sortingOrder = 3;
				GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			}
		}
			
        // Raised last, after the object has been moved back and restored, so handlers see its
        // resting state.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
	#endregion
}
