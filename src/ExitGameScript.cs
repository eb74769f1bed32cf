using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitGameScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void LoadSceneWorld(){
        
        SceneManager.LoadScene(1);
    }


     // Llamamos a este método cuando le damos a un botón y recargamos la escena a la que llamemos, en este caso a la del menú principal.
     public void MainMenuScene (){
        
        SceneManager.LoadScene(0);
    }
   
}
