using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class LoadLevelScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    

    //Llamamos a esta función cuando queramos cambiar de escena con un botón
    public void ChangeLevel(){
        //pasamos el índice de la escena que queramos cambiar en este caso World
        SceneManager.LoadScene(1);
    }

}
