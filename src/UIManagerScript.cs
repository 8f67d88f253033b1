/*
 * Runs the title menu. Start makes sure the PlayerPrefs keys ST_Mute, ST_NUMes and ST_Nuggets
 * exist, seeding them from the inspector values, and then reads them back. It applies mute to
 * AudioListener and the mute sprite, picks the new or old info sprite, and hides the message
 * panel. The public handlers play Play_UI_Sound first and then toggle the message panel or mute,
 * open achievements or leaderboards on both the iOS and Google Play wrappers, or open social
 * links. Mute and message-read state persist across runs through PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity adds a Button to this object if one is missing, although the button field is always
/// fetched from other objects.
/// </summary>
[RequireComponent(typeof(Button))]

public class UIManagerScript : MonoBehaviour {

    public Pellelix_iOS_Game_Center This_Pellelix_iOS_Game_Center;
    public PELLELIX_GooglePlay_Script This_PELLELIX_GooglePlay_Script; 

    public GameObject Message_Object;
    public GameObject Mute_Button;
    public GameObject Title_Logo;
    public Sprite Mute_OFF_Sprite;
    public Sprite Mute_ON_Sprite;
 
    private GameObject My_Message_Object;

    public GameObject Start_Button;


    /// <summary>
    /// True while the message panel is shown and Start_Button is hidden; it must stay in step with
    /// the panel's active state.
    /// </summary>
    private bool Message_Toggle = false;

    /// <summary>
    /// 1 means the message is unread and shows Info_New; 0 means it has been read and shows
    /// Info_Old.
    /// </summary>
    public int New_Message = 1;
    public int Mute_On; 

    public GameObject Info_Button; 

    public Sprite Info_New;
    public Sprite Info_Old; 

    private Button button;

    public int Nuggets; 

    public AudioClip Button_Pressed;
    public Transform My_Listener;

    public Title_Camera_Script My_Title_Camera_Script;

    void Start(){
            
            // The inspector values act only as first-run defaults, because the stored keys
            // override the fields below.
            if (!PlayerPrefs.HasKey ("ST_Mute")) {  // if mute not set yet, do it here
            PlayerPrefs.SetInt ("ST_Mute", Mute_On);
            }

            if (!PlayerPrefs.HasKey ("ST_NUMes")) {  // new message, do it here
            PlayerPrefs.SetInt ("ST_NUMes", New_Message);
            }

            if (!PlayerPrefs.HasKey ("ST_Nuggets")) {  // nuggets, do it here
            PlayerPrefs.SetInt ("ST_Nuggets", Nuggets);
            }

    Mute_On = PlayerPrefs.GetInt("ST_Mute");
    New_Message = PlayerPrefs.GetInt("ST_NUMes");
    Nuggets = PlayerPrefs.GetInt("ST_Nuggets");
     
     // Muted means 1: the listener is paused and its volume is set to 0. Any other stored value
     // counts as unmuted.
     if(Mute_On == 1){
     
            AudioListener.pause = true; 
            AudioListener.volume = 0f;    

        button = Mute_Button.GetComponent<Button>();
        button.image.sprite = Mute_ON_Sprite; 

            AudioListener.pause = true; 
            AudioListener.volume = 0f;    

     PlayerPrefs.SetInt ("ST_Mute", Mute_On);

     }else{
     
            AudioListener.pause = false; 
            AudioListener.volume = 1f;    

        button = Mute_Button.GetComponent<Button>();
        button.image.sprite = Mute_OFF_Sprite; 

            AudioListener.pause = false; 
            AudioListener.volume = 1f;    

     PlayerPrefs.SetInt ("ST_Mute", Mute_On);

     }

     if(New_Message == 1){

       button = Info_Button.GetComponent<Button>();
       button.image.sprite = Info_New; 
     

      }else{

        button = Info_Button.GetComponent<Button>();
        button.image.sprite = Info_Old; 
      

      }

     Message_Toggle = false;

     // The panel is hidden here because Message_Toggle starts false, so the first press of the
     // info button shows it.
     Message_Object.SetActive(false);
        
    }

    void Update(){


    }
    
    public void PelleLix_Display_Message(){

    Play_UI_Sound();

        // Opening the message once marks it read permanently, because 0 is written to ST_NUMes.
        New_Message = 0; 

        button = Info_Button.GetComponent<Button>();
        button.image.sprite = Info_Old; 
      

     PlayerPrefs.SetInt ("ST_NUMes", New_Message);

     // Presses alternate: the first hides Start_Button and shows the message, and the next press
     // reverses that.
     if(Message_Toggle == false){
     
     Start_Button.SetActive(false);
     Message_Object.SetActive(true);

     Message_Toggle = true;
     
     }else{
     
     Start_Button.SetActive(true);
     Message_Object.SetActive(false);


     Message_Toggle = false;

     }

   }

	  public void PelleLix_Toggle_Mute () {

    Play_UI_Sound();

     if(Mute_On == 1){
      Mute_On = 0; 

        button = Mute_Button.GetComponent<Button>();
        button.image.sprite = Mute_OFF_Sprite; 

            AudioListener.pause = false; 
            AudioListener.volume = 1;    

            PlayerPrefs.SetInt ("ST_Mute", Mute_On);
   
            // Unmuting also restarts the title music through My_Title_Camera_Script. Muting relies
            // only on pausing the listener.
            My_Title_Camera_Script.My_AMusicSource.Play();


    }else{

     Mute_On = 1; 

        button = Mute_Button.GetComponent<Button>();
        button.image.sprite = Mute_ON_Sprite; 

            AudioListener.pause = true; 
            AudioListener.volume = 0f;   

            PlayerPrefs.SetInt ("ST_Mute", Mute_On); 

     }
     
   } 

	  public void Show_Achvments () {

     Play_UI_Sound();

        // Both platform wrappers are called on every press, whichever platform is running.
        This_Pellelix_iOS_Game_Center.iOS_ED_Show_Achivments();

        This_PELLELIX_GooglePlay_Script.Show_Achivments(); 

    }

    public void Show_LeaderBoard () {

     Play_UI_Sound();

        This_Pellelix_iOS_Game_Center.iOS_ED_Show_ScoreBoard();
    
        This_PELLELIX_GooglePlay_Script.Show_LeaderBoard();
    }

    public void Facebook () {

     Play_UI_Sound();

        Application.OpenURL("fb://profile/000000000000000");

     }

    public void Twitter () {

     Play_UI_Sound();
     
     Application.OpenURL("twitter://user?screen_name=examplegamestudio");

     }

     /// <summary>
     /// The click is played at My_Listener's position when one is set, so it sounds at the listener
     /// itself. Otherwise it plays at this object's position.
     /// </summary>
     public void Play_UI_Sound(){

     if(My_Listener != null){

     AudioSource.PlayClipAtPoint(Button_Pressed, My_Listener.position);

     }else{

     AudioSource.PlayClipAtPoint(Button_Pressed, this.transform.position);

     }

     }

}
