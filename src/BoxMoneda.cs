using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class BoxMoneda : MonoBehaviour
{
 public GameObject coin;
 //es para que no bug el monedero cuando este interactuando
 public bool controlador;
//le metemos el huds
        public GameObject hud;
        public HUDDD hudscript;
    // Start is called before the first frame update
    void Start()
    {
        //durante la escena es falso
        coin.SetActive(false);

        controlador=false;

        
        

        hud = GameObject.Find("HUD");
        hudscript = hud.GetComponent<HUDDD>();
        
    }
    //Nos ponemos un Collider2D como que tiene impacto contra algo, el jugador (personaje)
     private void OnTriggerEnter2D(Collider2D collision) {
        if(collision.transform.CompareTag("personaje") && controlador==false){

            
            //para que no vuelva a spawnearse si ya ha interactuado con la caja
            controlador=true;

            StartCoroutine("CoinAparece");

            //le asignamos el método de sumar moneda cuando colisionamos con la caja de monedas
            SumarMoneda();

            //también le asignamos puntuación por cada caja que rompamos
            Puntito();
        }
    }


    
    //corrutina con el tema de que quiero que aparezca y con tiempitos para que quede mas bonito
    public IEnumerator CoinAparece(){
      
        
        yield return new  WaitForSeconds(0.05f);

        coin.SetActive(true);
        Physics2D.IgnoreLayerCollision(7,8, false);
        
        yield return new WaitForSeconds(0.1f);
        
        Destroy(coin.gameObject);






    }
    
    public void SumarMoneda(){
        hud.GetComponent<HUDDD>().MonedasSuma(1);
        
    }

    

     public void Puntito(){
        hud.GetComponent<HUDDD>().PuntosSuma(200);
    }
    
}
