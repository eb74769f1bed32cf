using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class BoxChampi : MonoBehaviour
{
    public GameObject champi;
    public bool controlador;
    // Start is called before the first frame update
    void Start()
    {
        champi.SetActive(false);
        controlador=false;
    }

    
     private void OnTriggerEnter2D(Collider2D collision) {
        if(collision.transform.CompareTag("personaje") && controlador==false){

            
            //para que no vuelva a spawnearse si ya ha interactuado con la caja
            controlador=true;

            StartCoroutine("champiAparece");
        }
    }


    
    //corrutina con el tema de que quiero que aparezca y con tiempitos para que quede mas bonito
    public IEnumerator champiAparece(){
      
        
        yield return new  WaitForSeconds(0.05f);

        champi.SetActive(true);

        Physics2D.IgnoreLayerCollision(7,8, false);

    }
}
