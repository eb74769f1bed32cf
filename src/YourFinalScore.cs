/*
 * Reads the score stored under the key "last" (0 if it was never set), copies it to the key
 * "yours", writes PlayerPrefs to disk and shows it in the object named finalscore.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class YourFinalScore : MonoBehaviour
{
    public int f_Score;

     public int scoreUltima;

    public TMP_Text scoreFinalText;
    void Start()
    {
            f_Score = PlayerPrefs.GetInt("last");
            print ("f_Score = " + f_Score);
            //guardo puntos 
            PlayerPrefs.SetInt("yours",f_Score);
            PlayerPrefs.Save();
             print ("f_Score update = " + f_Score);

        scoreFinalText = GameObject.Find("finalscore").GetComponent<TMP_Text>();
        scoreFinalText.text = f_Score.ToString();
    }
}
