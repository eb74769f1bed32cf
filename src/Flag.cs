using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Flag : MonoBehaviour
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

    public void OnTriggerEnter2D(Collider2D collision){
        if(collision.transform.CompareTag("personaje")){
            Puntitoss();
            StartCoroutine("FlagGameOver");
            
        
        }
    }

     public void Puntitoss(){
        
             hud.GetComponent<HUDDD>().PuntosSuma(5000);
             
        


    }

    

    public IEnumerator FlagGameOver(){
        yield return new WaitForSeconds(3F);

        //le asignamos la escena final de GameOver
        SceneManager.LoadScene(2);
        

    }
}
