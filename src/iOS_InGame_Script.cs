/*
 * On start, finds GameCenterManager and iAdBannerController by name and shows banner 1 from
 * iAdBannerController.instance. Hide_Banner hides that same banner, so Start must run before
 * Hide_Banner is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class iOS_InGame_Script : MonoBehaviour {

    private iAdBanner banner1;

    public GameObject iOS_Game_Center; 
    public GameObject iOS_Game_iAd;

    public Text This_Text; 

    // Use this for initialization
    void Start () {

        iOS_Game_Center = GameObject.Find("GameCenterManager");
        iOS_Game_iAd = GameObject.Find("iAdBannerController");

        banner1 = iAdBannerController.instance.GetBanner(1);
        banner1.Show();

    }
    
    // Update is called once per frame
    void Update () {

    }

    public void Hide_Banner(){

     banner1.Hide();

    }


}
