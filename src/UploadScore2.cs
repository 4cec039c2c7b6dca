using UnityEngine;

/// <summary>
/// Runs once when this object is enabled. It saves a new best if there is one, then shows an
/// interstitial ad.
/// </summary>
public class UploadScore2 : MonoBehaviour
{

    public NewJump5 newjumpScript;
    public CoinManager CoinManagerScript;
    public AdmobTests AdmobTestScript;
    // Start is called before the first frame update
    void Start()
    {
        // The coin is only added when NewJump5 recorded a score above the stored high score.
        if (newjumpScript.SaveTrue == true)
        {
            CoinManagerScript.AddCoin1();

        }
        // The ad is shown whether or not a new high score was saved.
        AdmobTestScript.ShowInterstitial();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
