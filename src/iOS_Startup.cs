using UnityEngine;
using UnityEngine.UI;

public class iOS_Startup : MonoBehaviour {

    # region Banner

    public iAdBanner banner1;
    
    #endregion

    public Text This_Text; 

    // Use this for initialization
    void Start () {

     #if UNITY_IPHONE

       iAdBannerController.instance.InterstitialAdDidLoadAction += InterstitialAdDidLoadAction;
       iAdBannerController.instance.LoadInterstitialAd();

       GameCenterManager.OnAuthFinished += OnAuthFinished;
       GameCenterManager.init();

     #endif
    }
    
    // Update is called once per frame
    void Update () {

    if(banner1 != null){

         banner1.Hide();

         This_Text.text = "new" + banner1.id;

    }else{

     This_Text.text = "NULL";

    }

    }

     # if UNITY_IPHONE
     void OnAuthFinished(ISN_Result res) {
  
     if(res.IsSucceeded) {

     IOSNativePopUpManager.showMessage("Player Authored ", "ID: " + GameCenterManager.player.playerId + "\nAlias: " + GameCenterManager.player.alias);

      }else{

       IOSNativePopUpManager.showMessage("Game Center ", "Player auth failed");

      }
 
     }
 #endif

 #if UNITY_IPHONE
    private void InterstitialAdDidLoadAction()
    {
        iAdBannerController.instance.InterstitialAdDidLoadAction -= InterstitialAdDidLoadAction;

        banner1 = iAdBannerController.instance.CreateAdBanner(TextAnchor.LowerCenter);
        banner1.Hide();

    }
#endif 
}
