/*
 * Counts totalTime down each frame, shows the remaining whole seconds in the HUD text, and loads
 * scene index 2 once it reaches zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Timer : MonoBehaviour
{
    public float totalTime;
    private float currentTime;
    public TMP_Text textTime;

    public GameObject hud; //Referencia al canvas de las monedas
    public HUDDD hudscript; //Este es el SCRIPT que hace referencia a la suma de monedas del otro objeto

    void Start()
    {
        currentTime = totalTime;
        hud = GameObject.Find("HUD");
        hudscript = hud.GetComponent<HUDDD>();
    }

    void Update()
    {
        if (currentTime > 0)
        {
            currentTime -= Time.deltaTime;
            UpdateTimerDisplay();
        }

        if (currentTime <= 0)
        {
            currentTime = 0;

            SceneManager.LoadScene(2); //YOU LOSE (porque se acabó el tiempo)
           
        }
    }

    void UpdateTimerDisplay()
    {
        // Whole seconds remaining, e.g. 95.7 shows as 95; the {0:00} format pads single digits,
        // so 7.3 shows as 07.
        int seconds = Mathf.FloorToInt(currentTime);

        hudscript.textTime.text = string.Format("{0:00}", seconds);
    }
}
