using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class DoorFinal : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject hud;
        public HUDDD hudscript;
    void Start()
    {
        hud = GameObject.Find("HUD");
        hudscript = hud.GetComponent<HUDDD>();
        
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //el codigo de aqui es el mismo, con lo cual recicle el script de flag para coger la puerta
     public void OnTriggerEnter2D(Collider2D collision){
        if(collision.transform.CompareTag("personaje")){
            StartCoroutine("FlagGameOver");
            
        
        }
    }
    

    public IEnumerator FlagGameOver(){
        yield return new WaitForSeconds(3F);

        //le asignamos la escena final de GameOver
        SceneManager.LoadScene(2);
        

    }



    
}
