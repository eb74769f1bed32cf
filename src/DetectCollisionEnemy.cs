using UnityEngine;

public class DetectCollisionEnemy : MonoBehaviour
{
    //creamos dropdown allá que nos salen los enemigos.
    public enum WhatThingIs{champinionBig, champinionLife, goombaEnemy, turtleEnemy}
    //seleccionamos si es el enemigo o el ítem dependiendo de si colisionamos con mario.
    public WhatThingIs whatThingIs;

    //llamamos a esta variable del animator para que la anime
    public Animator animacion;

    //llamamos a esta variable del player para que nos asigne la posicion de el en runtime
    public GameObject player;

    //puntos que dará si matamos al enemigo.
    public int puntos;

    //HUD
    public GameObject hud;
    public HUDDD hudscript;
    
    
    public void Start()
    {
        
        animacion = GetComponent<Animator>();
        player = GameObject.FindGameObjectWithTag("personaje");

        puntos = 0 ;

        hud = GameObject.Find("HUD");
        hudscript = hud.GetComponent<HUDDD>();


    }


    
    public void Update()
    {

    }

    public void OnCollisionEnter2D(Collision2D collision)
    {
        //colisiona como que le doy a mario y lo mismo con lo de abajo.
        
        //en la animación para que no se lo coma.
        if (collision.transform.CompareTag("personaje") && whatThingIs == WhatThingIs.champinionBig)
        {
            //jugador grande funciona, llama a la función de mario COGER CHAMPIÑÓN GIGANTE
            SumaPuntos(1000);

            collision.gameObject.transform.SendMessage("Big");
            Destroy(this.gameObject);
        }


        if (collision.transform.CompareTag("personaje") && whatThingIs == WhatThingIs.goombaEnemy)
        {
            //Colisión de mario con Goomba
            //Player game object de mario GameObject.FindGameObjectWithTag("personaje")
            //esta variable player devuelve la posición de este
            // x - y , -x-d, y-d, etc..
            //variable entre player.position y transform.position que devuelve píxeles que tú puedes escoger en grados
            //y luego con .transform.up (arriba) le pasas los píxeles de arriba derecha
            
            if (Vector3.Angle(player.transform.position-transform.position, transform.up) < 45)
            {
                //colisión por arriba.
                SumaPuntos(100);
                animacion.SetBool("Death", true);
                
            }
            else
            {
                //colisión víctima
                
                collision.gameObject.SendMessage("Small");
                
                
            }

        }

        
        if (collision.transform.CompareTag("personaje") && whatThingIs == WhatThingIs.turtleEnemy)
        {
            //Colisión de mario con la tortuga
            if (Vector3.Angle(player.transform.position - transform.position, transform.up) < 65)

            
            {
                //colisión por arriba -> eliminar al enemigo
                animacion.SetBool("Death", true);
            }
            else
            {
                //colisión víctima -> derrota a mario

                //llamamos a la función del SEND MESAGE Y llamamos a la función en el objeto
                
                collision.gameObject.SendMessage("Small");
                
                
            }
        }


      
    }

    public void SumaPuntos(int x)
    {
        hud.GetComponent<HUDDD>().PuntosSuma(x);

    }
}
