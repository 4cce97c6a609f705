/*
 * Drives one player's cook from one gamepad, chosen by controller. Trigger callbacks record which
 * of this player's plate, station, garbage or oven is in reach. Update reads that controller's
 * stick and buttons to turn and step the character and to act on whatever is in reach. The helpers
 * move plates and dishes between the character and the station by reparenting them. isHolding and
 * isHoldingLasagna carry state between the helpers, and secureLasagna must run before
 * submitLasagna because it sets the dish and the station that submitLasagna uses. OnGUI draws the
 * score in the column that Start computes.
 */
using UnityEngine;

public class CharacterControlScript : MonoBehaviour {

    /// <summary>
    /// Player number from 1 to 4, set in the Inspector. It picks which Controller&lt;n&gt; input
    /// names are read, which station and oven count as this player's, the column of the score
    /// panel, and whether this instance forwards pause. Any other value reads no input.
    /// </summary>
    public int controller;
    /// <summary>
    /// True while an ingredient plate is parented to this character as plateInHand. It is cleared
    /// when the plate is set down, used in the dish or thrown away.
    /// </summary>
    bool isHolding = false;//plate
    /// <summary>
    /// True while dishInHand is parented here, from secureLasagna until the dish is put back on a
    /// station or submitted. While it is set, no plate is taken from a faux plate or from the extra
    /// spot.
    /// </summary>
    bool isHoldingLasagna = false;
    FixedJoint joint;
    /// <summary>
    /// Left edge in pixels of this player's score panel, set once in Start.
    /// </summary>
    private float stationx;
    private int score;
    /// <summary>
    /// Faux plate last entered, paired with plateCollide. It is cleared only when that same object
    /// is left.
    /// </summary>
    private GameObject collidingPlate;
    private GameObject plateInHand;
    private GameObject ingredientInHand;
    private bool plateCollide = false;
    /// <summary>
    /// This player's own station while in its trigger. The trigger handlers ignore stations that
    /// belong to other players.
    /// </summary>
    private GameObject collidingStation;
    /// <summary>
    /// Station the carried dish was lifted from. It is kept so submitLasagna can restock that
    /// station even after the character has walked to an oven.
    /// </summary>
    private GameObject workStation;
    private GameObject dishInHand;
    /// <summary>
    /// Prefab that submitLasagna copies to put a fresh dish back on the work station.
    /// </summary>
    public GameObject dish;
    private bool stationCollide = false;
    private GameObject collidingGarbage;
    private bool garbageCollide = false;
    private GameObject collidingOven;
    private bool ovenCollide = false;
    private bool moving;
    private Animation anim;
    /// <summary>
    /// While true, Update skips all movement, actions and animation changes. Any Start press
    /// toggles it, and freeze sets it.
    /// </summary>
    private bool frozen;
    /// <summary>
    /// setBubbleColor counts colors from one, so color 1 uses element 0 and color 0 would fall
    /// outside the array.
    /// </summary>
    public Material[] bubbleMaterials;

    public Texture scoreTexture;
    public GUIStyle scoreStyle;

    //sounds
    public AudioSource pickUpPlateSound;
    public AudioSource putDownPlateSound;
    public AudioSource garbageSound;
    public AudioSource ovenSound;
    public AudioSource footstepSound;

	// Use this for initialization
	void Start () {
		score = 0;
        // Integer arithmetic splits the screen into four columns. With a screen 1280 pixels wide,
        // controller 3 gives 1280 / 4 * 2 = 640.
        stationx = Screen.width / 4 * (controller - 1);
        moving = false;
        // An Animation component must be on this object, because Update reads its clip states
        // every frame.
        anim = this.GetComponent<Animation>();
        frozen = false;
        anim.Play("Waiting");
        setBubbleColor(1);
	}

    /// <summary>
    /// Lets other scripts read the score, which grows only through AddScore.
    /// </summary>
    public int getScore()
    {
        return score;
    }

    /// <summary>
    /// Lets other scripts set the pause state directly. The next Start press flips whatever was set
    /// here.
    /// </summary>
    public void freeze(bool shouldFreeze)
    {
        frozen = shouldFreeze;
    }

	// Update is called once per frame
	void Update () {
        // Every character instance reads all four Start buttons, so one press flips frozen on each
        // of them together. Only the controller 1 instance reports the new state to the
        // MasterGameScript on the Main Camera, so the game hears it once per press.
        if ((Input.GetButtonDown("Controller1_Start") || Input.GetButtonDown("Controller2_Start") || Input.GetButtonDown("Controller3_Start") || Input.GetButtonDown("Controller4_Start")))
        {
           frozen = !frozen;
           if (controller == 1)
           {
               GameObject.Find("Main Camera").GetComponent<MasterGameScript>().pauseGame(frozen);
           }
        }
        if (!frozen)
        {
            // Reset every frame. The stick checks below set it again, and the animation choice
            // after the switch depends on it.
            moving = false;
            // Each case repeats the same handling with that controller's axis and button names.
            switch (controller)
            {
                case 1:
                    Quaternion testRot = this.transform.rotation;

                    if (Input.GetAxis("Controller1_X-Axis") != 0 || Input.GetAxis("Controller1_Y-Axis") != 0)
                    {
                        // The Y reading is negated so that the stick's vertical axis maps onto
                        // world z in the opposite sense. Any nonzero reading turns the character,
                        // even one too small to pass the 0.01 step checks below.
                        testRot.SetLookRotation(new Vector3(Input.GetAxis("Controller1_X-Axis"), 0, -Input.GetAxis("Controller1_Y-Axis")));
                        this.transform.rotation = testRot;
                        moving = true;
                        // Play restarts a sound, so a step already sounding plays on.
                        if (!footstepSound.isPlaying)
                        {
                            footstepSound.Play();
                        }
                    }

                    // As in cases 2 to 4, a step of 0.25 is taken only in these dead-zone checks.
                    if (Input.GetAxis("Controller1_X-Axis") > .01 || Input.GetAxis("Controller1_X-Axis") < -.01)
                    {
                        // Translate works in local space, so forward is the facing just set from
                        // the stick. With both axes past 0.01, as at (0.5, -0.5), two steps are
                        // taken for 0.5 units in one frame, while (0.5, 0) moves only 0.25.
                        this.transform.Translate(Vector3.forward * .25f);
                        moving = true;
                    }
                    if (Input.GetAxis("Controller1_Y-Axis") > .01 || Input.GetAxis("Controller1_Y-Axis") < -.01)
                    {
                        this.transform.Translate(Vector3.forward * .25f);
                        moving = true;
                    }

                    if (Input.GetAxis("Controller1_DPadX") < -.001)
                    {
                    }
                    if (Input.GetAxis("Controller1_DPadY") > .001)
                    {
                    }

                    // The plate, station and garbage checks run one after another on the same
                    // press. A change made by an earlier one, such as consumePlate setting
                    // isHolding, is seen by the later ones.
                    if (Input.GetButtonDown("Controller1_A"))
                    {
                        Debug.Log("Controller 1 A");
                        Debug.Log(controller + "");

                        if (plateCollide == true)
                        {
                            Debug.Log("plate colliding");
                            // A plate is taken only with empty hands, carrying neither a plate nor
                            // a dish, and only from a faux plate that still has a child. The other
                            // branches just log why nothing happened.
                            if (isHolding == false && collidingPlate.transform.childCount != 0 && !isHoldingLasagna)
                            {
                                Debug.Log("consume plate");
                                consumePlate(collidingPlate);
                            }
                            else if (isHolding == true)
                            {
                                Debug.Log("Holding");
                            }
                            else if (collidingPlate.transform.childCount == 0)
                            {
                                Debug.Log("No Child");
                            }
                        }
                        if (stationCollide == true)
                        {
                            Debug.Log("station colliding");
                            // Puts the carried plate on the station's extra spot or lifts one from
                            // it, as toggleExtraSpot decides.
                            toggleExtraSpot();
                        }
                        if (garbageCollide == true)
                        {
                            Debug.Log("garbage colliding");
                            if (isHolding == true)
                            {
                                // Throwing away destroys only the plate in hand, and a carried
                                // dish is not touched here.
                                Destroy(plateInHand);
                                isHolding = false;
                                garbageSound.Play();
                            }
                        }
                    }

                    if (Input.GetButtonDown("Controller1_B"))
                    {
                        Debug.Log("B");
                    }

                    if (Input.GetButtonDown("Controller1_X"))
                    {
                        Debug.Log("X");
                    }

                    if (Input.GetButtonDown("Controller1_Y"))
                    {
                        Debug.Log("Y");
                        // Order matters. With the dish in hand, the station takes it back;
                        // otherwise a carried plate is offered as an ingredient; otherwise the
                        // station's ready dish is lifted. The oven check comes after these, so
                        // lifting a dish while also in reach of this player's oven submits it on
                        // the same press.
                        if (stationCollide == true && isHoldingLasagna == true)
                        {
                            dishInHand.transform.parent = collidingStation.transform;
                            // The put-back sets the dish on the station's dishSpot child and
                            // clears workStation. isHoldingLasagna is then false, so submitLasagna
                            // cannot run for this dish.
                            dishInHand.transform.position = collidingStation.transform.FindChild("dishSpot").transform.position;
                            isHoldingLasagna = false;
                            workStation = null;
                        }
                        else if (stationCollide == true && isHolding == true)
                        {
                            setIngredientInDish();
                        }
                        else if (stationCollide == true && isHoldingLasagna == false)
                        {
                            secureLasagna();
                        }
                        if (ovenCollide == true && isHoldingLasagna == true)
                        {
                            submitLasagna();
                        }
                    }

                    if (Input.GetButtonDown("Controller1_LB"))
                    {
                    }

                    if (Input.GetButtonDown("Controller1_RB"))
                    {
                    }

                    if (Input.GetAxis("Controller1_LT") < -.001)
                    {
                    }

                    if (Input.GetAxis("Controller1_RT") > .001)
                    {
                        Debug.Log("RT");
                    }

                    if (Input.GetButtonDown("Controller1_Start"))
                    {
                    }

                    if (Input.GetButtonDown("Controller1_Select"))
                    {
                    }

                    if (Input.GetButtonDown("Controller1_L3"))
                    {
                    }

                    if (Input.GetButtonDown("Controller1_R3"))
                    {
                    }
                    break;
                case 2:
                    Quaternion testRot2 = this.transform.rotation;

                    if (Input.GetAxis("Controller2_X-Axis") != 0 || Input.GetAxis("Controller2_Y-Axis") != 0)
                    {
                        testRot2.SetLookRotation(new Vector3(Input.GetAxis("Controller2_X-Axis"), 0, -Input.GetAxis("Controller2_Y-Axis")));
                        this.transform.rotation = testRot2;
                        moving = true;
                        if (!footstepSound.isPlaying)
                        {
                            footstepSound.Play();
                        }
                    }

                    if (Input.GetAxis("Controller2_X-Axis") > .01 || Input.GetAxis("Controller2_X-Axis") < -.01)
                    {
                        this.transform.Translate(Vector3.forward * .25f);
                        moving = true;
                    }
                    if (Input.GetAxis("Controller2_Y-Axis") > .01 || Input.GetAxis("Controller2_Y-Axis") < -.01)
                    {
                        this.transform.Translate(Vector3.forward * .25f);
                        moving = true;
                    }

                    // In this case the d-pad checks log their direction. In the other cases the
                    // same checks have empty bodies.
                    if (Input.GetAxis("Controller2_DPadX") < -.001)
                    {
                        Debug.Log("DPad X");
                    }
                    if (Input.GetAxis("Controller2_DPadY") > .001)
                    {
                        Debug.Log("DPad Y");
                    }

                    if (Input.GetButtonDown("Controller2_A"))
                    {
                        Debug.Log("Controller 2 A");
                        Debug.Log(controller + "");

                        if (plateCollide == true)
                        {
                            Debug.Log("plate colliding");
                            if (isHolding == false && collidingPlate.transform.childCount != 0 && !isHoldingLasagna)
                            {
                                Debug.Log("consume plate");
                                consumePlate(collidingPlate);
                            }
                            else if (isHolding == true)
                            {
                                Debug.Log("Holding");
                            }
                            else if (collidingPlate.transform.childCount == 0)
                            {
                                Debug.Log("No Child");
                            }
                        }
                        if (stationCollide == true)
                        {
                            Debug.Log("station colliding");
                            toggleExtraSpot();
                        }
                        if (garbageCollide == true)
                        {
                            Debug.Log("garbage colliding");
                            if (isHolding == true)
                            {
                                Destroy(plateInHand);
                                isHolding = false;
                                garbageSound.Play();
                            }
                        }
                    }

                    if (Input.GetButtonDown("Controller2_B"))
                    {
                        Debug.Log("B");
                    }

                    if (Input.GetButtonDown("Controller2_X"))
                    {
                        Debug.Log("X");
                    }

                    if (Input.GetButtonDown("Controller2_Y"))
                    {
                        Debug.Log("Y");
                        // A dish in hand is checked before a plate in hand, so the put-back path
                        // wins whenever both conditions would hold.
                        if (stationCollide == true && isHoldingLasagna == true)
                        {
                            dishInHand.transform.parent = collidingStation.transform;
                            dishInHand.transform.position = collidingStation.transform.FindChild("dishSpot").transform.position;
                            isHoldingLasagna = false;
                            workStation = null;
                        }
                        else if (stationCollide == true && isHolding == true)
                        {
                            setIngredientInDish();
                        }
                        else if (stationCollide == true && isHoldingLasagna == false)
                        {
                            secureLasagna();
                        }
                        if (ovenCollide == true && isHoldingLasagna == true)
                        {
                            submitLasagna();
                        }
                    }

                    if (Input.GetButtonDown("Controller2_LB"))
                    {
                    }

                    if (Input.GetButtonDown("Controller2_RB"))
                    {
                    }

                    if (Input.GetAxis("Controller2_LT") < -.001)
                    {
                    }

                    if (Input.GetAxis("Controller2_RT") > .001)
                    {
                        Debug.Log("RT");
                    }

                    if (Input.GetButtonDown("Controller2_Start"))
                    {
                    }

                    if (Input.GetButtonDown("Controller2_Select"))
                    {
                    }

                    if (Input.GetButtonDown("Controller2_L3"))
                    {
                    }

                    if (Input.GetButtonDown("Controller2_R3"))
                    {
                    }
                    break;
                case 3:
                    // Each case declares its own rotation copy because all case sections of a
                    // switch share one scope, where a second testRot would clash.
                    Quaternion testRot3 = this.transform.rotation;

                    if (Input.GetAxis("Controller3_X-Axis") != 0 || Input.GetAxis("Controller3_Y-Axis") != 0)
                    {
                        // The check above keeps the look vector nonzero before SetLookRotation
                        // replaces the facing.
                        testRot3.SetLookRotation(new Vector3(Input.GetAxis("Controller3_X-Axis"), 0, -Input.GetAxis("Controller3_Y-Axis")));
                        this.transform.rotation = testRot3;
                        moving = true;
                        if (!footstepSound.isPlaying)
                        {
                            footstepSound.Play();
                        }
                    }

                    if (Input.GetAxis("Controller3_X-Axis") > .01 || Input.GetAxis("Controller3_X-Axis") < -.01)
                    {
                        this.transform.Translate(Vector3.forward * .25f);
                        moving = true;
                    }
                    if (Input.GetAxis("Controller3_Y-Axis") > .01 || Input.GetAxis("Controller3_Y-Axis") < -.01)
                    {
                        this.transform.Translate(Vector3.forward * .25f);
                        moving = true;
                    }

                    if (Input.GetAxis("Controller3_DPadX") < -.001)
                    {
                    }
                    if (Input.GetAxis("Controller3_DPadY") > .001)
                    {
                    }

                    if (Input.GetButtonDown("Controller3_A"))
                    {
                        Debug.Log("Controller 3 A");
                        Debug.Log(controller + "");

                        if (plateCollide == true)
                        {
                            Debug.Log("plate colliding");
                            if (isHolding == false && collidingPlate.transform.childCount != 0 && !isHoldingLasagna)
                            {
                                Debug.Log("consume plate");
                                consumePlate(collidingPlate);
                            }
                            else if (isHolding == true)
                            {
                                Debug.Log("Holding");
                            }
                            else if (collidingPlate.transform.childCount == 0)
                            {
                                Debug.Log("No Child");
                            }
                        }
                        if (stationCollide == true)
                        {
                            Debug.Log("station colliding");
                            toggleExtraSpot();
                        }
                        if (garbageCollide == true)
                        {
                            Debug.Log("garbage colliding");
                            if (isHolding == true)
                            {
                                Destroy(plateInHand);
                                isHolding = false;
                                garbageSound.Play();
                            }
                        }
                    }

                    if (Input.GetButtonDown("Controller3_B"))
                    {
                        Debug.Log("B");
                    }

                    if (Input.GetButtonDown("Controller3_X"))
                    {
                        Debug.Log("X");
                    }

                    if (Input.GetButtonDown("Controller3_Y"))
                    {
                        Debug.Log("Y");
                        if (stationCollide == true && isHoldingLasagna == true)
                        {
                            dishInHand.transform.parent = collidingStation.transform;
                            dishInHand.transform.position = collidingStation.transform.FindChild("dishSpot").transform.position;
                            isHoldingLasagna = false;
                            workStation = null;
                        }
                        else if (stationCollide == true && isHolding == true)
                        {
                            setIngredientInDish();
                        }
                        else if (stationCollide == true && isHoldingLasagna == false)
                        {
                            secureLasagna();
                        }
                        if (ovenCollide == true && isHoldingLasagna == true)
                        {
                            submitLasagna();
                        }
                    }

                    if (Input.GetButtonDown("Controller3_LB"))
                    {
                    }

                    if (Input.GetButtonDown("Controller3_RB"))
                    {
                    }

                    if (Input.GetAxis("Controller3_LT") < -.001)
                    {
                    }

                    if (Input.GetAxis("Controller3_RT") > .001)
                    {
                        Debug.Log("RT");
                    }

                    if (Input.GetButtonDown("Controller3_Start"))
                    {
                    }

                    if (Input.GetButtonDown("Controller3_Select"))
                    {
                    }

                    if (Input.GetButtonDown("Controller3_L3"))
                    {
                    }

                    if (Input.GetButtonDown("Controller3_R3"))
                    {
                    }
                    break;
                case 4:
                    Quaternion testRot4 = this.transform.rotation;

                    if (Input.GetAxis("Controller4_X-Axis") != 0 || Input.GetAxis("Controller4_Y-Axis") != 0)
                    {
                        // Only the y component is left at zero, so the character turns about the
                        // vertical axis and stays upright.
                        testRot4.SetLookRotation(new Vector3(Input.GetAxis("Controller4_X-Axis"), 0, -Input.GetAxis("Controller4_Y-Axis")));
                        this.transform.rotation = testRot4;
                        moving = true;
                        if (!footstepSound.isPlaying)
                        {
                            footstepSound.Play();
                        }
                    }

                    if (Input.GetAxis("Controller4_X-Axis") > .01 || Input.GetAxis("Controller4_X-Axis") < -.01)
                    {
                        this.transform.Translate(Vector3.forward * .25f);
                        moving = true;
                    }
                    if (Input.GetAxis("Controller4_Y-Axis") > .01 || Input.GetAxis("Controller4_Y-Axis") < -.01)
                    {
                        this.transform.Translate(Vector3.forward * .25f);
                        moving = true;
                    }

                    if (Input.GetAxis("Controller4_DPadX") < -.001)
                    {
                    }
                    if (Input.GetAxis("Controller4_DPadY") > .001)
                    {
                    }

                    if (Input.GetButtonDown("Controller4_A"))
                    {
                        Debug.Log("Controller 4 A");

                        if (plateCollide == true)
                        {
                            Debug.Log("plate colliding");
                            if (isHolding == false && collidingPlate.transform.childCount != 0 && !isHoldingLasagna)
                            {
                                Debug.Log("consume plate");
                                consumePlate(collidingPlate);
                            }
                            else if (isHolding == true)
                            {
                                Debug.Log("Holding");
                            }
                            else if (collidingPlate.transform.childCount == 0)
                            {
                                Debug.Log("No Child");
                            }
                        }
                        if (stationCollide == true)
                        {
                            Debug.Log("station colliding");
                            toggleExtraSpot();
                        }
                        if (garbageCollide == true)
                        {
                            Debug.Log("garbage colliding");
                            if (isHolding == true)
                            {
                                Destroy(plateInHand);
                                isHolding = false;
                                garbageSound.Play();
                            }
                        }
                    }

                    if (Input.GetButtonDown("Controller4_B"))
                    {
                        Debug.Log("B");
                    }

                    if (Input.GetButtonDown("Controller4_X"))
                    {
                        Debug.Log("X");
                    }

                    if (Input.GetButtonDown("Controller4_Y"))
                    {
                        Debug.Log("Y");
                        if (stationCollide == true && isHoldingLasagna == true)
                        {
                            dishInHand.transform.parent = collidingStation.transform;
                            dishInHand.transform.position = collidingStation.transform.FindChild("dishSpot").transform.position;
                            isHoldingLasagna = false;
                            workStation = null;
                        }
                        else if (stationCollide == true && isHolding == true)
                        {
                            setIngredientInDish();
                        }
                        else if (stationCollide == true && isHoldingLasagna == false)
                        {
                            // secureLasagna checks for itself that the station is ready, so
                            // pressing Y empty-handed at a station that is not ready does nothing.
                            secureLasagna();
                        }
                        if (ovenCollide == true && isHoldingLasagna == true)
                        {
                            // isHoldingLasagna is set only in secureLasagna, which also sets
                            // dishInHand and workStation, so submitLasagna finds both in place
                            // here.
                            submitLasagna();
                        }
                    }

                    if (Input.GetButtonDown("Controller4_LB"))
                    {
                    }

                    if (Input.GetButtonDown("Controller4_RB"))
                    {
                    }

                    if (Input.GetAxis("Controller4_LT") < -.001)
                    {
                    }

                    if (Input.GetAxis("Controller4_RT") > .001)
                    {
                        Debug.Log("RT");
                    }

                    if (Input.GetButtonDown("Controller4_Start"))
                    {
                    }

                    if (Input.GetButtonDown("Controller4_Select"))
                    {
                    }

                    if (Input.GetButtonDown("Controller4_L3"))
                    {
                    }

                    if (Input.GetButtonDown("Controller4_R3"))
                    {
                    }
                    break;
                // Any other controller number reads no input, but the animation code below still
                // runs and settles on Waiting.
                default:
                    break;

            }
            // Clip priority: carrying a dish, then carrying a plate, then plain running. Standing
            // still plays Waiting.
            if (moving == true)
            {
                if (isHoldingLasagna == true)
                {
                    // Play is called only when the clip is not already enabled, so a looping clip
                    // is not restarted every frame.
                    if (anim["Lasagna"].enabled == false)
                    {
                        anim.Play("Lasagna");
                    }
                }
                else if (isHolding == true)
                {
                    if (anim["Item"].enabled == false)
                    {
                        anim.Play("Item");
                    }

                }
                else if (anim["Run"].enabled == false)
                {
                    anim.Play("Run");
                }
            }
            else if (anim["Waiting"].enabled == false)
            {
                anim.Play("Waiting");
            }
         
        }


	}

    //Enter: Consumes plate, Toggles Item Extra Spot, Collides with Garbage
    void OnTriggerEnter(Collider other)
    {
        // Objects are recognised by the prefix of their name. A faux plate in reach also has its
        // plate shown with the Custom/Velvet shader.
        if (other.gameObject.name.StartsWith("fauxPlate"))
        {
            Debug.Log("Enter FauxPlate");
            plateCollide = true;
            collidingPlate = other.gameObject;
            Shader testShader = Shader.Find("Custom/Velvet");
            // A faux plate whose plate was taken has no child. Otherwise its plate is expected to
            // have a child of its own. Both get the shader.
            if (collidingPlate.transform.childCount != 0)
            {
                GameObject ExtraPlate = collidingPlate.transform.GetChild(0).gameObject;
                ExtraPlate.renderer.material.shader = testShader;
                ExtraPlate = ExtraPlate.transform.GetChild(0).gameObject;
                if (ExtraPlate)
                {
                    ExtraPlate.renderer.material.shader = testShader;
                }
            }
        }
        // Only the station whose getStation number equals this controller counts, so a player
        // cannot act at another player's station.
        if (other.gameObject.name.StartsWith("Station") && other.gameObject.GetComponent<StationControlScript>().getStation() == controller)
        {
            stationCollide = true;
            collidingStation = other.gameObject;
        }
        if (other.gameObject.name.StartsWith("Garbage"))
        {
            garbageCollide = true;
            collidingGarbage = other.gameObject;
        }
        if (other.gameObject.name.StartsWith("oven"))
        {
            // An oven serves two players and counts when either of its numbers equals this
            // controller.
            int oven1 = other.gameObject.GetComponent<OvenControlScript>().ovennum;
            int oven2 = other.gameObject.GetComponent<OvenControlScript>().ovennum2;
            if (oven1 == controller || oven2 == controller)
            {
                ovenCollide = true;
                collidingOven = other.gameObject;
            }

        }
    }

    void OnTriggerExit(Collider other)
    {
        // Restores the Diffuse shader on the plate that was shown on entry.
        if (other.gameObject.name.StartsWith("fauxPlate"))
        {
            Debug.Log("Exit FauxPlate");
            Shader testShader = Shader.Find("Diffuse");
            if (other.transform.childCount != 0)
            {
                GameObject ExtraPlate = other.transform.GetChild(0).gameObject;
                ExtraPlate.renderer.material.shader = testShader;
                ExtraPlate = ExtraPlate.transform.GetChild(0).gameObject;
                if (ExtraPlate)
                {
                    ExtraPlate.renderer.material.shader = testShader;
                }
            }
            // Leaving another faux plate than the last one entered keeps the one still in reach.
            if (other.gameObject == collidingPlate)
            {
                plateCollide = false;
                collidingPlate = null;
            }
        }
        // Leaving any of this player's own stations clears the reference, since only stations with
        // this player's number were ever recorded.
        if (other.gameObject.name.StartsWith("Station") && other.gameObject.GetComponent<StationControlScript>().getStation() == controller)
        {
            stationCollide = false;
            collidingStation = null;
        }
        if (other.gameObject.name.StartsWith("Garbage"))
        {
            // Cleared on leaving any garbage object, even one other than the last entered.
            garbageCollide = false;
            collidingGarbage = null;
        }
        if (other.gameObject.name.StartsWith("oven"))
        {
            int oven1 = other.gameObject.GetComponent<OvenControlScript>().ovennum;
            int oven2 = other.gameObject.GetComponent<OvenControlScript>().ovennum2;
            if (oven1 == controller || oven2 == controller)
            {
                ovenCollide = false;
                collidingOven = null;
            }
        }
    }
    /// <summary>
    /// The caller has already checked that the faux plate has a child. Unity names an instantiated
    /// prefab copy by adding (Clone), so this finds the plate that was made from platePrefab.
    /// </summary>
    private void consumePlate(GameObject plateObj)
    {
        isHolding = true;
        plateInHand = plateObj.transform.FindChild("platePrefab(Clone)").gameObject;
        // Parenting first keeps the plate 8.75 units above the character's origin as it walks and
        // turns.
        plateInHand.transform.parent = this.transform;
        plateInHand.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 8.75f, this.transform.position.z);
        //play sound
        pickUpPlateSound.Play();
    }
    public void setBubbleColor(int bubbleColor){
        // Needs a child named Bubble that has a renderer.
        GameObject bubble = transform.Find("Bubble").gameObject;
        bubble.renderer.material = bubbleMaterials[bubbleColor - 1];
    }
    /// <summary>
    /// Four cases by hands and spot. Holding a plate with the spot empty puts it down, and holding
    /// one with the spot full does nothing. Empty hands with a plate on the spot and no dish picks
    /// it up, and empty hands at an empty spot does nothing.
    /// </summary>
    private void toggleExtraSpot()
    {
        GameObject stationItemSpot = collidingStation.transform.FindChild("ExtraSpot").gameObject;
        if (isHolding == true && stationItemSpot.transform.childCount == 0)
        {
            plateInHand.transform.parent = stationItemSpot.transform;
            plateInHand.transform.position = stationItemSpot.transform.position;
            isHolding = false;
            putDownPlateSound.Play();
        }
        else if (isHolding == true && stationItemSpot.transform.childCount != 0)
        {

        }
        else if (isHolding == false && stationItemSpot.transform.childCount != 0 && isHoldingLasagna == false)
        {
            // Picking up from the spot uses the same name lookup and height as consumePlate, but
            // plays no sound.
            plateInHand = stationItemSpot.transform.FindChild("platePrefab(Clone)").gameObject;
            plateInHand.transform.parent = this.transform;
            plateInHand.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 8.75f, this.transform.position.z);
            isHolding = true;
        }
        else if (isHolding == false && stationItemSpot.transform.childCount == 0)
        {
        }


        return;
    }
    private void setIngredientInDish()
    {
        // The plate's PlateControlScript supplies the ingredient type, and the station's
        // placeIngred returns 1 when it accepts it. Only then is the plate used up; any other
        // result leaves it in hand.
        int ingType = plateInHand.GetComponent<PlateControlScript>().getIngType();
        if (collidingStation.GetComponent<StationControlScript>().placeIngred(ingType) == 1)
        {
            Destroy(plateInHand);
            isHolding = false;
            putDownPlateSound.Play();
        }
        else
        {
            Debug.Log("Not correct ingredient level.");
        }  
    }
    private void secureLasagna()
    {
        // Nothing happens until the station reports its lasagna ready.
        if (collidingStation.GetComponent<StationControlScript>().isLasagnaReady() == true)
        {
            print("GONNA WRECK IT");
            // A station holds either its first dish, named dish, or a copy placed by
            // submitLasagna, which Instantiate names by adding (Clone) to the source's name.
            Transform dish = collidingStation.transform.FindChild("dish");
            if (dish == null)
            {
                Debug.Log("Finding CLone");
                dishInHand = collidingStation.transform.FindChild("dish(Clone)").gameObject;
            }
            else
            {
                dishInHand = dish.gameObject;
            }
            // The dish is parented without being moved, so it keeps its current place relative to
            // the character as it moves.
            dishInHand.transform.parent = this.transform;
            isHoldingLasagna = true;
            // Remembered for submitLasagna, which restocks this station.
            workStation = collidingStation;
        }
    }
    private void submitLasagna()
    {
        // Scoring a dish destroys it, adds 100 points and plays the fanfare. It then puts a new
        // copy on the work station's dishSpot and resets the station's ready state.
        Destroy(dishInHand);
        isHoldingLasagna = false;

        AddScore(100); 
        playFanfare();

        // The copy is made at the station's position, then parented to the station and moved onto
        // dishSpot.
        GameObject newDish = (GameObject)Instantiate(dish, workStation.transform.position, Quaternion.identity);
        newDish.transform.parent = workStation.transform;
        newDish.transform.position = workStation.transform.FindChild("dishSpot").transform.position;
        workStation.GetComponent<StationControlScript>().resetReady();
        ovenSound.Play();
    }
    /// <summary>
    /// Adds the given amount as passed; submitLasagna passes 100 per dish.
    /// </summary>
    public void AddScore(int newscorevalue)
    {
        score += newscorevalue;
    }
    private void playFanfare()
    {
        // Uses the first AudioSource on this object, which differs from the named sound fields
        // unless they point to it.
        AudioSource selectedSound = this.GetComponent<AudioSource>();
        selectedSound.Play();
    }


    //Displays Score
    void OnGUI()
    {

       	// Both boxes share one rect, a quarter of the screen wide and 50 pixels tall at the top,
       	// in this player's column from stationx. The texture is drawn first with no style and the
       	// label on top with scoreStyle, so player 2 with 300 points reads "   Player2 : 300".
       	GUI.Box(new Rect(stationx, 0, Screen.width / 4, 50), scoreTexture, GUIStyle.none);
        GUI.Box(new Rect(stationx, 0, Screen.width / 4, 50), "   Player" + controller + " : " + score.ToString(), scoreStyle);
    }
}
