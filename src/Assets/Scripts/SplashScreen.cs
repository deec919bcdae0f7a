/*
 * On startup, forces the stored Volume to 0 or 1, vibrates if enabled, applies that volume, then
 * loads MainMenu after 0.05 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class SplashScreen : MonoBehaviour
{
    private float delayTime;
    IEnumerator Start()
    {
        delayTime = 0.05f;
        // A missing or other stored value becomes 1.
        if(PlayerPrefs.HasKey("Volume") && (PlayerPrefs.GetInt("Volume") == 0 || PlayerPrefs.GetInt("Volume") == 1)){}else{PlayerPrefs.SetInt("Volume", 1);}
        if(PlayerPrefs.GetInt("Vibrate") == 1){Handheld.Vibrate();}
        AudioListener.volume = PlayerPrefs.GetInt("Volume");
        yield return new WaitForSeconds(delayTime);
        SceneManager.LoadScene("MainMenu");
    }
}
