using UnityEngine;

/// <summary>
/// Ship controller reading keyboard, on-screen A/B buttons and touch zones; handles energy,
/// crashing, missiles and the tractor beam.
/// </summary>
public class Player_Script : MonoBehaviour
{
    public const int STICK_WALK = 0;

    public const int ZONE_JUMP = 0;
    public const int ZONE_FIRE1 = 1;
    public const int ZONE_FIRE2 = 2;
    public const int ZONE_SCREEN = 3;
    public const int ZONE_PAUSE = 4;

    public GameUiManager_Script My_GameUiManager_Script;
    public Transform My_Listener;
    
    public AudioSource Thrusters;
    public AudioSource Audio_FX;

    public AudioClip Rock_Hit_AFX;
    public AudioClip Crashing_AFX;
    public AudioClip Start_AFX;
    public AudioClip Test_AFX;
    public AudioClip Shield_Boost;
    public AudioClip Life_Lost ;

    public GameObject Game_Controler;
    public Game_Contorler_Script This_Game_Controler_Script;

    public GameObject Energy_Bar_Mk2;

    public ParticleSystem Partical_Object_01;
    public ParticleSystem Partical_Object_02;
    public ParticleSystem Partical_Object_03;
    public ParticleSystem Partical_Object_04;

    /// <summary>
    /// -1 means no crash countdown is running; any other value is the time the ship is destroyed.
    /// </summary>
    private float Auto_Distruct_Timer=-1;

    public int Debug_Counter;
    public GameObject Energy_Bar;
    public float Energy=0.19f;
    public GameObject Player_Explode_Fx;
    public GameObject Damage_Fx;
    public GameObject Ship_Hit_Fx;

    public GameObject Ship_Spawn_Fx;
    private GameObject My_Spawn_Fx;
    private GameObject Spawn_Damage_Fx;
    private GameObject My_Shield_Fx;

    public GameObject Ship_Hit_Smoke;        
    private GameObject Smoke_Object;

    public ParticleSystem Partical_Vaper;

    public GameObject Missile;

    public GameObject Pickup_Claimed;
    private GameObject This_Object;


    public bool Crashing;
    public int Ground_Hit;
    public TouchController ctrl;
    public Vector2 My_Stick;

    public bool Trust_On;
    private bool Last_A_Button_Status;
    private float Trust_Force;
    private int Trust_Time;
    private float Rotate_Direction;
    private float Next_Missile_Timer;
    private int Fire_Missile;

    /// <summary>
    /// Towing states as used here: 1 attach on the next physics step, 2 towing, 3 release, 0 idle.
    /// </summary>
    public int Rocket_Towing;
    public int Towing_Cool_Down_Timer;
    public GameObject Object_Towing;
    public GameObject Tractor_Base;

    private float Safe_Timer;

    /// <summary>
    /// Scores per enemy kind.
    /// </summary>
    static int Score_Astoride = 10;
    static int Score_Nibbler = 50;
    static int Score_WarHorse = 100;
    // Use this for initialization
    void Start()
    {
        // Tutorial stage 2 is kept; any other stage is reset to -1 when the ship first spawns.
        if(This_Game_Controler_Script.Tut_Move!=2)
        {
            This_Game_Controler_Script.Tut_Move=-1;
        }

        Energy=1.0f;
        // The bar's x scale is twice the energy, so full energy gives width 2.0 and half energy
        // gives 1.0.
        Energy_Bar_Mk2.transform.localScale=new Vector3((Energy*2.0f),Energy_Bar_Mk2.transform.localScale.y,Energy_Bar_Mk2.transform.localScale.z);

        New_Ship();
    }

    public GameObject Use_Tractor_Hint;
    public Hint_Controler_Script My_Hint_Controler_Script;
    /// <summary>
    /// Resets the ship to full energy and at rest, and grants 4 seconds in which collisions are
    /// ignored.
    /// </summary>
    public void New_Ship()
    {
        Energy=1.0f;
        Energy_Bar_Mk2.transform.localScale=new Vector3((Energy*2.0f),Energy_Bar_Mk2.transform.localScale.y,Energy_Bar_Mk2.transform.localScale.z);

        Crashing=false;

        My_Spawn_Fx = (GameObject)Instantiate(Ship_Spawn_Fx, transform.position, transform.rotation);

        Trust_On=false;
        Last_A_Button_Status=false;
        Trust_Force=0.0f;
        Trust_Time=0;
        Rotate_Direction=0.0f;
        Next_Missile_Timer=0.0f;
        Fire_Missile=0;
        


        // Stops leftover motion from the previous ship carrying into the new one.
        transform.rigidbody.velocity=Vector3.zero;
        transform.rigidbody.angularVelocity=Vector3.zero;

        Audio_FX.clip = Start_AFX;
        Audio_FX.Play();
        
        // OnCollisionEnter returns early until this time, so a fresh ship can't be hit straight
        // away.
        Safe_Timer=Time.time+4.0f;
        
        Use_Tractor_Hint.SetActive(false);
    }

    /// <summary>
    /// Runs input, towing, effects and movement on the physics step; the key checks below depend on
    /// the step seeing the key edge.
    /// </summary>
    void FixedUpdate()
    {
        // While towing, the nugget hint is stored and turned off; it is put back when the tow ends
        // in state 3.
        if(Rocket_Towing==2)
        {
            if(My_Hint_Controler_Script.Nug_Hint_Mode!=0)
            {
                My_Hint_Controler_Script.Last_Nug_Hint_Mode=My_Hint_Controler_Script.Nug_Hint_Mode;
                My_Hint_Controler_Script.Nug_Hint_Mode=0;
            }
        }

        if(My_Hint_Controler_Script.Nug_Hint_Show_Player_Hint==true&&!Use_Tractor_Hint.activeInHierarchy)
        {
            Use_Tractor_Hint.SetActive(true);
        }
        else if(My_Hint_Controler_Script.Nug_Hint_Show_Player_Hint==false&&Use_Tractor_Hint.activeInHierarchy==true)
        {
            Use_Tractor_Hint.SetActive(false);
        }

        if(Trust_On==true)
        {
            Thrusters.mute=false;
        }
        else
        {
            Thrusters.mute=true;
        }

        // When the crash countdown runs out, the ship counts as hit the ground and a life is lost;
        // resetting to -1 stops it firing again.
        if(Auto_Distruct_Timer!=-1 && Auto_Distruct_Timer<Time.time)
        {
            Ground_Hit++;
            My_Shield_Fx = (GameObject)Instantiate(Player_Explode_Fx, transform.position, transform.rotation);

            Game_Contorler_Script This_GameContorler_Script=Game_Controler.GetComponent<Game_Contorler_Script>();
            This_GameContorler_Script.Player_Lose_A_Life();            
            Auto_Distruct_Timer=-1.0f;
        }

        // Tracktor_Beam_Kill sets Rocket_Towing back to 0 only when something is being towed.
        if(Rocket_Towing==3)
        {
            Tracktor_Beam_Kill();

            // A mode turned off (-1, -99) while towing stays off.
            if(My_Hint_Controler_Script.Nug_Hint_Mode>=0)
            {
                My_Hint_Controler_Script.Nug_Hint_Mode=My_Hint_Controler_Script.Last_Nug_Hint_Mode;
            }
        }

        // Counts physics steps, not seconds.
        if(Towing_Cool_Down_Timer>0)
        {
            Towing_Cool_Down_Timer--;
        }
        if(Rocket_Towing==1)
        {
            Attach_Fruit();
        }

        // Keeps the attached effects following the ship.
        if(Spawn_Damage_Fx!=null)
        {
            Spawn_Damage_Fx.transform.position = transform.position;
        }
        if(My_Spawn_Fx!=null)
        {
            My_Spawn_Fx.transform.position = transform.position;
        }
        if(My_Shield_Fx!=null)
        {
            My_Shield_Fx.transform.position = transform.position;
        }



        // Key-down and key-up events can be missed if no physics step runs in that frame.
        if (Input.GetKeyDown (KeyCode.UpArrow))
        {
            Trust_On=true;
        }

        if (Input.GetKeyUp (KeyCode.UpArrow))
        {
            Trust_On=false;
            Debug_Counter++;
        }

        if (Input.GetKeyDown (KeyCode.LeftArrow))
        {
            Rotate_Direction=-1.0f;
        }

        if (Input.GetKeyDown (KeyCode.RightArrow))
        {
            Rotate_Direction=1.0f;
        }

        if (Input.GetKeyUp (KeyCode.LeftArrow))
        {
            Rotate_Direction=0.0f;
        }

        if (Input.GetKeyUp (KeyCode.RightArrow))
        {
            Rotate_Direction=0.0f;
        }

        if (Input.GetKeyUp (KeyCode.DownArrow))
        {
            Fire_Missile=0;
        }

        if (Input.GetKeyDown (KeyCode.DownArrow))
        {
            Fire_Missile=1;
        }

        // Fires at most once every 1.5 seconds; a held fire is cleared whenever the gate is
        // closed, so the input must be refreshed to fire again.
        if(Fire_Missile==1&&Next_Missile_Timer<Time.time)
        {
           This_Object = (GameObject)Instantiate(Missile, transform.position, transform.rotation);

            // Spawns 0.8 units ahead of the ship so the missile does not start inside it, and
            // takes on the ship's velocity.
            Vector3 rocket_forward_offset = This_Object.transform.TransformDirection(Vector3.forward)*0.8f;
            This_Object.transform.position=This_Object.transform.position + rocket_forward_offset;

            This_Object.rigidbody.velocity=transform.rigidbody.velocity;

            Next_Missile_Timer=Time.time+1.5f;
        }
        else
        {
            Fire_Missile=0;
        }

        // The key sets ±1 and it fades by 0.07 per step, so a tap turns for about 13 steps; values
        // within 0.1 snap to 0.
        if(Rotate_Direction!=0)
        {
            My_Stick.x=Rotate_Direction;
            rigidbody.AddTorque(Vector3.up * My_Stick.x);
        }

        if(Rotate_Direction>0)
        {
            Rotate_Direction=Rotate_Direction-0.07f;
        }
        if(Rotate_Direction<0)
        {
            Rotate_Direction=Rotate_Direction+0.07f;
        }
        // Without this snap the value would swing around zero and never settle, since 0.07 steps
        // never land on 0 exactly.
        if(Rotate_Direction>-0.1f&&Rotate_Direction<0.1f)
        {
            Rotate_Direction=0f;
        }

        
        // The vapour trail shows when idle and switches off after 40 steps of continuous thrust.
        if(Trust_On==false) //Rendere Noting
        {
            Partical_Object_01.enableEmission = false;
            Partical_Object_02.enableEmission = false;
            Partical_Object_03.enableEmission = false;
            Partical_Object_04.enableEmission = false;

            Trust_Time=0;

            Partical_Vaper.enableEmission = true;
        }
        else if(Trust_On==true) //Add The Materill
        {
            Trust_Time++;
            if(Trust_Time>40)
            {
                Partical_Vaper.enableEmission = false;
            }
            
            Partical_Object_01.enableEmission = true;
            Partical_Object_02.enableEmission = true;
            Partical_Object_03.enableEmission = true;
            Partical_Object_04.enableEmission = true;

            //Thrust
            Vector3 Thrust = transform.TransformDirection(Vector3.forward);
		    // Thrust and the speed cap of 5 only act while thrust is on.
		    rigidbody.AddForce(Thrust);
            
            //Speed Limit
            if(rigidbody.velocity.magnitude>5.0f)
            {
                rigidbody.velocity=rigidbody.velocity.normalized*5.0f;
            }
           
        }

        // The on-screen A button sets the thrust only when its own state changes, so arrow-key
        // thrust lasts until its key-up.
        if(My_GameUiManager_Script.A_Button_Status!=Last_A_Button_Status)
        {
            Last_A_Button_Status=My_GameUiManager_Script.A_Button_Status;
            Trust_On=Last_A_Button_Status;
        }

        // B only ever turns firing on; the missile gate clears it again.
        if(My_GameUiManager_Script.B_Button_Status==true)
        {
            Fire_Missile=1;
        }
        

        // Only the stick and zones 2 and 3 change the ship; the remaining touch queries assign
        // values that are never read.
        if(ctrl!=null)
        {
            TouchStick my_stick=ctrl.GetStick(STICK_WALK);
            TouchZone my_zone_1=ctrl.GetZone(ZONE_JUMP);
            TouchZone my_zone_2=ctrl.GetZone(ZONE_FIRE1);
            TouchZone my_zone_3=ctrl.GetZone(ZONE_FIRE2);
            TouchZone my_zone_4=ctrl.GetZone(ZONE_SCREEN);
            TouchZone my_zone_5=ctrl.GetZone(ZONE_PAUSE);

            if (my_stick.Pressed ()) {
                // stick vector
                Vector2 stickVec = my_stick.GetVec ();

                // stick tilt as number from 0 to 1
                float stickTilt = my_stick.GetTilt ();

                // stick angle (in degrees, anti-clockwise, with up = 0)
                float stickAngle = my_stick.GetAngle ();

                // get digital stick direction as a byte value
                // must specify whether 4-way or 8-way digital
                // 8 way is recommended
                // StickDir is: left, right, up, down, upLeft, upRight, downLeft, downRight
                // or none. (ie: myStick.STICK_LEFT)
                TouchStick.StickDir stickDir = my_stick.GetDigitalDir(true);

                // Stick x steers directly and adds to the tutorial movement total each step, so
                // the total grows with both the tilt and how long it is held.
                My_Stick = stickVec;
                Rotate_Direction=My_Stick.x;
                This_Game_Controler_Script.Tut_Move_Treshold+=My_Stick.x;
 

                // convert stick's unit vector to 3d direction vector, using plane xy or xz: 
                Vector3 stickVec3d = my_stick.GetVec3d(false, 0);

            }

            // the zone methods can all be called without worrying about plane:
            // keywords: plane(pln) polar(pol) cartesian(cart)
            // using plane xz for 2d and xy for 3d

            // first zone
            if (my_zone_1.UniPressed ()) {

                // how long have we been pressing zone
                float holdTime = my_zone_1.GetMultiTouchDuration ();

                // get average pos of touches in zone
                Vector2 averPos = my_zone_1.GetMultiPos ();

                // average drag vector (how much pos change from frame to frame)
                Vector2 accDrag = my_zone_1.GetMultiDragDelta ();

                // local option using local pixels rather than points
                Vector2 accDragPixels = my_zone_1.GetMultiDragDelta (true);
            }
            if (my_zone_1.JustUniReleased ()) {
                // get screen posititon of a touch that was just released from zone
                // where was start/end of touch on screen
                Vector2 startPos = my_zone_1.GetReleasedUniStartPos ();
                Vector2 endPos = my_zone_1.GetReleasedUniEndPos ();
                // there's also a in pixels option:
                // where was start position?  -> which box last touched on 2x2 grid
                int startBox = TouchZone.GetBoxPortion (2, 2, my_zone_1.GetReleasedUniStartPos (TouchCoordSys.pix));
                // where was end position?  -> which box last touched on 2x2 grid
                int endBox = TouchZone.GetBoxPortion (2, 2, my_zone_1.GetReleasedUniEndPos (TouchCoordSys.pix));

                // release velocity
                Vector2 relVel = my_zone_1.GetReleasedUniDragVel ();

                // total drag vec
                Vector2 relVec = my_zone_1.GetReleasedUniDragVec ();
            }

            // second zone, etc...
            if (my_zone_2.UniPressed ()) {
                float holdTime = my_zone_2.GetMultiTouchDuration ();
                Vector2 vec = my_zone_2.GetMultiPos ();

                Vector2 accDragV = my_zone_2.GetMultiDragDelta ();
                Vector2 accDragP = my_zone_2.GetMultiDragDelta (true);

                // Zone 2 holds thrust and zone 3 fires, in place of the A and B buttons.
                Trust_On=true;
            }
            if (my_zone_2.JustUniReleased ()) {
                Trust_On=false;
                Vector2 start_pos = my_zone_2.GetReleasedUniStartPos ();
                Vector2 end_pos = my_zone_2.GetReleasedUniEndPos ();
                int s_box = TouchZone.GetBoxPortion (2, 2, my_zone_2.GetReleasedUniStartPos (TouchCoordSys.pix));
                int e_box = TouchZone.GetBoxPortion (2, 2, my_zone_2.GetReleasedUniEndPos (TouchCoordSys.pix));

                Vector2 rel_velocity = my_zone_2.GetReleasedUniDragVel ();
                Vector2 rel_vector = my_zone_2.GetReleasedUniDragVec ();
            }

            // third zone, etc...
            if (my_zone_3.UniPressed ()) {
                float holdTime = my_zone_3.GetMultiTouchDuration ();
                Vector2 Vec = my_zone_3.GetMultiPos ();

                Vector2 accDrag = my_zone_3.GetMultiDragDelta ();
                Vector2 accDragPixels = my_zone_3.GetMultiDragDelta (true);
                Fire_Missile=1;
            }
            if (my_zone_3.JustUniReleased ()) {
                Vector2 start_pos = my_zone_3.GetReleasedUniStartPos ();
                Vector2 end_pos = my_zone_3.GetReleasedUniEndPos ();
                int a_box = TouchZone.GetBoxPortion (2, 2, my_zone_3.GetReleasedUniStartPos (TouchCoordSys.pix));
                int b_box = TouchZone.GetBoxPortion (2, 2, my_zone_3.GetReleasedUniEndPos (TouchCoordSys.pix));

                Vector2 rel_velE = my_zone_3.GetReleasedUniDragVel ();
                Vector2 rel_vec = my_zone_3.GetReleasedUniDragVec ();
            }
                        
            
            //Screen
            if (my_zone_4.JustMultiPressed ()) {

                // gets average of all current touches within zone
                // if any other touch in zone goes up, results become inaccurate
                Vector2 av_pos = my_zone_4.GetMultiStartPos (TouchCoordSys.pt);
            }


            if (my_zone_4.JustUniPressed ()) {

                // gets position of only unique touch (first touch) in zone
                // the unique version resets only when the first touch goes up
                // other touches don't affect result
                Vector2 unique_pos = my_zone_4.GetUniStartPos (TouchCoordSys.pt);
            }


            if (my_zone_4.MultiPressed ()) {
                float holdPeriod = my_zone_4.GetMultiTouchDuration ();
                Vector2 av_pos = my_zone_4.GetMultiPos ();

                // accumulated (average) drag since last frame
                Vector2 touchDrag = my_zone_4.GetMultiDragDelta ();
                Vector2 touchDragPix = my_zone_4.GetMultiDragDelta (true);

                if (my_zone_4.JustMultiDragged ()) {
                }
                if (my_zone_4.MultiDragged ()) {
                }

                // test for twist 
                // twists greater than pi/4 (45 degrees) 
                // that happen over 10 poll-periods 
                // (1/4 second typically) 
                if (my_zone_4.JustTwisted ()) {
                }

                // is twist currently happening?
                if (my_zone_4.Twisted ()) {

                    // twist delta - amount of twist (in radians) that has happened since last frame
                    float twist_delta = my_zone_4.GetTwistDelta ();

                    // total twist since beginning of current twist movement
                    float total_twist = my_zone_4.GetTotalTwist ();
                }

                // test for just pinched - pinch or expand fingers (touches)  from one frame to the next
                if (my_zone_4.JustPinched ()) {
                }

                // test if currently in process of pinching or expanding
                if (my_zone_4.Pinched ()) {

                    // pinch scale is the ratio of the distance between the start positions of the two touches 
                    // to the distance between the last positions. 
                    // values between 0.5 and 1 is shrinking (pinching) 
                    // values between 1 to 2 is expanding
                    float pinch_scale = my_zone_4.GetPinchRelativeScale ();

                    // total amount that user has expanded or pinched since the beginning of pinch action:
                    float total_scale = my_zone_4.GetPinchScale ();

                    // get distance between two touches (this test has nothing to do with beginning of pinch test above).
                    float pinch_dist = my_zone_4.GetPinchDist ();
                }
            }

            // unique methods - reflect the first touch in multi-touch case

            // test for drag on single uni-touch - dragging one finger without dragging other fingers (touches)
            if (my_zone_4.UniPressed ()) {

                // how long has first touch been in zone
                float first_time = my_zone_4.GetMultiTouchDuration ();
                Vector2 v_pos = my_zone_4.GetMultiPos ();
                Vector2 v_drag = my_zone_4.GetMultiDragDelta ();
                Vector2 v_dragPixels = my_zone_4.GetMultiDragDelta (true);

                // test if uni finger drag gesture just happened: 
                // two frames of movement within error margin
                if (my_zone_4.JustUniDragged ()) {
                }

                // is uni finger drag gesture still happening? 
                // more than two frames of movement
                if (my_zone_4.UniDragged ()) {
                }
            }


            // released methods

            // get position of released touch
            if (my_zone_4.JustMultiReleased ()) {
                // released start and end pos
                Vector2 startPos = my_zone_4.GetReleasedMultiStartPos ();
                Vector2 endPos = my_zone_4.GetReleasedMultiEndPos ();
               
                int startBox = TouchZone.GetBoxPortion (2, 2, my_zone_4.GetReleasedMultiStartPos (TouchCoordSys.pix));
                int endBox = TouchZone.GetBoxPortion (2, 2, my_zone_4.GetReleasedMultiEndPos (TouchCoordSys.pix));

                // overal released velocity
                Vector2 relVel = my_zone_4.GetReleasedMultiDragVel ();

                // overall destination vector
                Vector2 relVec = my_zone_4.GetReleasedMultiDragVec ();

                if (my_zone_4.ReleasedMultiDragged ()) {
                }

                if (my_zone_4.ReleasedTwisted ()) {

                    // released twist angle relative to start of twist
                    float rt_angle = my_zone_4.GetReleasedTwistAngle ();

                    // a measure of how fast the twist was
                    float rt_vel = my_zone_4.GetReleasedTwistVel ();
                }

                if (my_zone_4.ReleasedPinched ()) {
                    // distances between two released touch positions, start and end
                    float relStart = my_zone_4.GetReleasedPinchStartDist ();
                    float relEnd = my_zone_4.GetReleasedPinchEndDist ();

                    // released pinch scale, relative to start
                    float relScale = my_zone_4.GetReleasedPinchScale ();
                }
            }


            if (my_zone_4.JustUniReleased ()) {
                // released uni start and end pos
                Vector2 startPos = my_zone_4.GetReleasedUniStartPos ();
                Vector2 endPos = my_zone_4.GetReleasedUniEndPos ();

                // released uni start and end boxes on 2x2 zone grid 
                // you can also do this for multi touch as above
                int sbox = TouchZone.GetBoxPortion (2, 2, my_zone_4.GetReleasedUniStartPos (TouchCoordSys.pix));
                int ebox = TouchZone.GetBoxPortion (2, 2, my_zone_4.GetReleasedUniEndPos (TouchCoordSys.pix));


                // velocity and vector of released first uni touch
                Vector2 rvel = my_zone_4.GetReleasedUniDragVel ();
                Vector2 rvec = my_zone_4.GetReleasedUniDragVec ();

                if (my_zone_4.ReleasedUniDragged ()) {
                }
            }

            // gestures

            // use generic gestures functions to test whether a multi touch in unique screen zone received a certain gestures


            // test multi gesture 

            // any two taps, the first tap is a down-up touch within MULTITAP_DISTANCE of second tap, max distance of MULTITAP_DISTANCE * 2 apart during all touches, and time limit of MULTITAP_DELAY after the first tap
            if (my_zone_4.JustMultiDoubleTapped ()) {

                // use tap pos
                Vector2 tapPos = my_zone_4.GetMultiTapPos ();
            } else if (my_zone_4.JustMultiTapped ()) {

                // use tap pos
                Vector2 tapPos = my_zone_4.GetMultiTapPos ();
            }


            // test single (unique) touch gesture

            // if no tap gesture was in progress
            else if (my_zone_4.JustDoubleTapped ()) {

                // use tap pos
                Vector2 tapPos = my_zone_4.GetTapPos ();
            } else if (my_zone_4.JustTapped ()) {

                // use tap pos
                Vector2 tapPos = my_zone_4.GetTapPos ();
            }


            // zone5: using the special PAUSE portion
            if (my_zone_5.UniPressed ()) {

                // how long have we been pressing zone
                float timePause = my_zone_5.GetMultiTouchDuration ();

                // get average pos of touches in zone
                Vector2 posPause = my_zone_5.GetMultiPos ();

                // average drag vector (how much pos change from frame to frame)
                Vector2 dragPause2 = my_zone_5.GetMultiDragDelta ();

                // local option using local pixels rather than points
                Vector2 dragPauseP = my_zone_5.GetMultiDragDelta (true);
            }

            if (my_zone_5.JustUniReleased ()) {
                // get screen posititon of a touch that was just released from zone
                // where was start/end of touch on screen
                Vector2 startPosP5 = my_zone_5.GetReleasedUniStartPos ();
                Vector2 endPosP5 = my_zone_5.GetReleasedUniEndPos ();
                
                int startPs5 = TouchZone.GetBoxPortion (2, 2, my_zone_5.GetReleasedUniStartPos (TouchCoordSys.pix));
                int endPs5 = TouchZone.GetBoxPortion (2, 2, my_zone_5.GetReleasedUniEndPos (TouchCoordSys.pix));

                Vector2 relVelP5 = my_zone_5.GetReleasedUniDragVel ();
                Vector2 relVecP5 = my_zone_5.GetReleasedUniDragVec ();
            }
        }
    }
    
    /// <summary>
    /// Plays the claimed effect, the shield effect and the boost sound for health added from
    /// elsewhere.
    /// </summary>
    public void External_Health_Addrd_Fx()
    {
        This_Object = (GameObject)Instantiate(Pickup_Claimed, transform.position, transform.rotation);
        My_Shield_Fx = (GameObject)Instantiate(Ship_Hit_Fx, transform.position, transform.rotation);
        Audio_FX.clip = Shield_Boost;
        Audio_FX.Play();
    }

	/// <summary>
	/// Ignored during level-complete mode and during the spawn safe time.
	/// </summary>
	void OnCollisionEnter(Collision collision)
    {
        if(This_Game_Controler_Script.Level_Compleate_Mode!=0)
        {
            return;
        }

        if(Safe_Timer>Time.time)
        {
            return;
        }

        float Adustment=0.0f;

        Game_Contorler_Script This_GameContorler_Script=Game_Controler.GetComponent<Game_Contorler_Script>();

        // Health pickups call the controller's energy handler and are destroyed; the ship's own
        // Energy is left unchanged here.
        if (collision.gameObject.tag == "Helth")
        {
            This_Object = (GameObject)Instantiate(Pickup_Claimed, collision.transform.position, transform.rotation);                                   
            This_GameContorler_Script.Player_Energy_Handeler(0.5f);
            if(My_Shield_Fx==null)
            {
                My_Shield_Fx = (GameObject)Instantiate(Ship_Hit_Fx, transform.position, transform.rotation);
                Audio_FX.clip = Shield_Boost;
                Audio_FX.Play();
            }
            
            Destroy(collision.gameObject);
            My_Spawn_Fx = (GameObject)Instantiate(Ship_Spawn_Fx, transform.position, transform.rotation);      
        }

        // The ground costs a life at once and cancels any crash countdown, so a crashing ship
        // isn't lost twice.
        if (collision.gameObject.tag == "Ground")
        {
            Ground_Hit++;
            AudioSource.PlayClipAtPoint(Life_Lost,My_Listener.position);
            My_Shield_Fx = (GameObject)Instantiate(Player_Explode_Fx, transform.position, transform.rotation);           
            This_GameContorler_Script.Player_Lose_A_Life();
            
            Auto_Distruct_Timer=-1.0f;
        }

        if (collision.gameObject.tag == "UFO_Missile")
        {
            Adustment=-0.15f;
        }   

        if (collision.gameObject.tag == "Baddy")
        {
            Adustment=-0.15f;
        }   

        // Asteroids take 0.40 energy and enemies or UFO missiles 0.15, so a full ship survives two
        // asteroid hits and dies on the third.
        if (collision.gameObject.tag == "Asstroid")
        {
            Audio_FX.clip = Rock_Hit_AFX;
            Audio_FX.Play();
            Adustment=-0.40f;
        }


        if(Adustment<0.0f)
        {
            if(Spawn_Damage_Fx==null)
            {
                Spawn_Damage_Fx = (GameObject)Instantiate(Damage_Fx, transform.position, transform.rotation);            
            }

        }

        if(Adustment!=0)
        {
            if(My_Shield_Fx==null)
            {
                My_Shield_Fx = (GameObject)Instantiate(Ship_Hit_Fx, transform.position, transform.rotation);
            }

            // Clamped to 0..1, so the bar scale stays within 0..2.
            Energy=Energy+Adustment;
            if(Energy<0.0f){Energy=0.0f;}
            if(Energy>1.0f){Energy=1.0f;}
            
            

            GUIBarScript This_GuiBar_Cript=Energy_Bar.GetComponent<GUIBarScript>();
            This_GuiBar_Cript.Value=Energy;

            Energy_Bar_Mk2.transform.localScale=new Vector3((Energy*2.0f),Energy_Bar_Mk2.transform.localScale.y,Energy_Bar_Mk2.transform.localScale.z);
            
            This_GameContorler_Script.Energy_Bar_Drain();
        }

        // Reaching zero starts the crash only once; Crashing stops further hits from restarting
        // the 5-second countdown.
        if(Energy==0.0f)
        {
            if(Crashing==true)
            {
                return;
            }
            else
            {
                Audio_FX.clip = Test_AFX;
                Audio_FX.Play();
                


                Auto_Distruct_Timer=Time.time+5.0f;  
                Crashing=true;
                Tracktor_Beam_Kill();

                // Turns the ship into a free, heavy falling body with a random spin and push until
                // it hits the ground or the timer runs out.
                transform.rigidbody.useGravity=true;
                transform.rigidbody.constraints=RigidbodyConstraints.None;
                transform.rigidbody.drag=0.01f;
                transform.rigidbody.angularDrag=0.0f;
                transform.rigidbody.mass=10.0f;
                rigidbody.AddTorque(Random.Range (-100, 100),Random.Range (-100, 100),Random.Range (-100, 100));
                rigidbody.AddForce(Random.Range (-1000, 1000),Random.Range (-1000, 1000),Random.Range (-1000, 1000));
            }
        }
    }

    /// <summary>
    /// Clicking the ship while towing drops the tow.
    /// </summary>
    void OnMouseDown()
    {
        if(Rocket_Towing==2)
        {
            Tracktor_Beam_Kill();
            return;
        }
    }

    /// <summary>
    /// Needs Object_Towing to be set; connects it to the ship and turns on the beam object found by
    /// name.
    /// </summary>
    private void Attach_Fruit()
    {
        Fruit_Script This_Fruit=Object_Towing.GetComponent<Fruit_Script>();
        This_Fruit.Im_Being_Towed=1;
        Object_Towing.transform.rigidbody.drag=1.0f;
        This_Fruit.Towing_Object=gameObject;
        Rocket_Towing=2;

        GameObject This_GameObject=GameObject.Find("Tractor_Beam_Main");
        Tractor_Beam_Script This_Tractor_Beam_Script=This_GameObject.GetComponent<Tractor_Beam_Script>();
        This_Tractor_Beam_Script.Tracktor_Beam_On=1;
        This_Tractor_Beam_Script.Pulling_Object=Object_Towing;
    }
    /// <summary>
    /// Does nothing when nothing is towed; state 2 on the fruit marks it released, and a fruit at 0
    /// is left alone.
    /// </summary>
    private void Tracktor_Beam_Kill()
    {
        if(Object_Towing!=null)
        {
            Debug.Log("EJECT WJECT");
            Fruit_Script This_Fruit=Object_Towing.GetComponent<Fruit_Script>();
            if(This_Fruit.Im_Being_Towed!=0)
            {
            This_Fruit.Im_Being_Towed=2;
            }
            Rocket_Towing=0;
            GameObject This_GameObject=GameObject.Find("Tractor_Beam_Main");
            Tractor_Beam_Script This_Tractor_Beam_Script=This_GameObject.GetComponent<Tractor_Beam_Script>();
            This_Tractor_Beam_Script.Tracktor_Beam_On=0;
        }
    }
}
