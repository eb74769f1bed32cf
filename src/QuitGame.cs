/*
 * Closes the application when Escape is pressed or when SalirJuego is called by another caller;
 * the Unity Editor ignores Application.Quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class QuitGame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SalirJuego();
        }
    }

    public void SalirJuego()
    {
        Application.Quit();
    }
}
