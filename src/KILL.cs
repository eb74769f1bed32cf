using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class KILL : MonoBehaviour
{

    //declaramos las variables de BoxCollider2D para añadirles las propiedades correspondientes
    public BoxCollider2D box1, box2;

    //declaramos la conexión con el HUD
    public GameObject hud;

        public HUDDD hudscript;
    //variable para comparar el script de HUD y sumar saldo.
    public int vidas;
    public int comprobacionVidas;
    //controlamos por si pasa algo
    public bool controlador;

    //añadimos al personaje para meter al TAG del PERSONAJE
    public GameObject player;

    //animator para que funcione
    public Animator playerAnimator;

    //le pasamos las propiedades del player para que rebote con el suelo.
    public Rigidbody2D libertades;
   
   //le asignamos el collider del PLAYER
   public BoxCollider2D playerBox;

    //para el Game Over añadimos una variable
    public GameObject died;
    public Movimiento2D movimientoScript;
    public Animator animator;

    public Vector3 camaraInitial;
    public Vector3 initialCamaraPlayer;

    public Camera mainCamera;
    // Start is called before the first frame update

    
    public Vector3 initialPlayer;
    public Vector3 posicionInicial;

    //booleano de congelado
    public bool congelar;
    void Start()
    {

        //Conectamos con la cámara principal para que cuando respawneemos podamos atrasar la posición de la cámara y del jugador.
        mainCamera =  Camera.main;

        //asignación de propiedades de los BoxCollider2D, uno a cada lado para que se pueda pasar por debajo
    box1 = gameObject.AddComponent<BoxCollider2D>();
    box2 = gameObject.AddComponent<BoxCollider2D>();
    

    //variable donde guardaré la variable "player"-->> PLAYER
    player = GameObject.Find("Player");

    //le asigno en pixeles las variable del player para que pueda rebotar con el suelo también.
    libertades = player.GetComponent<Rigidbody2D>();

    //guardamos la variable del collider del jugador para que se pueda desactivar cuando se pierda la vida por el BoxCollider del muerto
    playerBox = player.GetComponent<BoxCollider2D>();
    
    //asignamos el tag para controlar la colisión.
        gameObject.tag = "KillZone";

        //desactivamos uno (el primero) y activamos el otro para que haga el trigger del suelo
        box1.isTrigger = false;
        box2.isTrigger = true;

        hud = GameObject.Find("HUD");
        hudscript = hud.GetComponent<HUDDD>();


        died = GameObject.Find("Player");
        movimientoScript = died.GetComponent<Movimiento2D>();
        
        //controlador de colisiones de las vidas
        controlador = true;

        vidas = hudscript.life;



        playerAnimator = player.GetComponent<Animator>();


        posicionInicial =player.transform.position;
        
        initialPlayer = posicionInicial;
        camaraInitial = Camera.main.transform.position;

        initialCamaraPlayer = camaraInitial;
    }

    // Update is called once per frame
    void Update()
    {
        comprobacionVidas = vidas;
    }


    //añadimos esta función para que funcionen las vidas cuando caiga el player por el OnTriggerEnter2D trigger que tenemos puesto antes.
    private void OnTriggerEnter2D(Collider2D collider) {
        //comprobamos que tiene que chocar con el personaje, y que además tenga el controlador de colisión a true
        if(collider.transform.CompareTag("personaje") && (controlador==true) && comprobacionVidas>0){
            
            //var para comprobar
            hud.GetComponent<HUDDD>().Lives(0);
            //comprobacion de las vidas para validarlas
            vidas = hudscript.life;
            //le cambiamos la casilla de controlador a false, si todo ha ido bien, para que no se cuente otra vez
            controlador = false;

            //Resurrector, hacemos la corrutina para que resucite
            StartCoroutine("ControladorFlip");

            movimientoScript.controlMuerte =1;

            //Respawneador
            StartCoroutine("ResetPosicion");
 
   



        } if(collider.transform.CompareTag("personaje") && (controlador==true) && comprobacionVidas==0){
            controlador = false;

           StartCoroutine("GameOverScene");
        }
    }


    //volvemos a poner el controlador a true para que pueda volver a contabilizar las vidas, ya que si queremos hacer que
    //cuando muera mario no pudiera usar las vidas porque se corta la API y le quita la vida sin darnos cuenta, colorín colorado el código ha terminado.
    public IEnumerator ControladorFlip()
    {
        yield return new WaitForSeconds(1f);
        controlador=true;
    }


  

  
    public IEnumerator ResetPosicion()
    {
        
        yield return new WaitForSeconds(0.1f);
        player.transform.position = initialPlayer;


        Camera.main.transform.position = initialCamaraPlayer;
        
        playerBox.isTrigger = false;
  

        yield return new WaitForSeconds(1f);

        playerAnimator.SetBool("ResetPosition", true);
        movimientoScript.isMuertesita =false;


    }

    public IEnumerator GameOverScene()
    {
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(2);
    }
}
