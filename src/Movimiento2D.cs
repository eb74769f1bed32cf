using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.SceneManagement;

public class Movimiento2D : MonoBehaviour
{
    // Start is called before the first frame update
    
   
    Rigidbody2D Rigidbody2D;
    public float Horizontal;
    public float Vertical;
    
    
    public int fuerzaSalto;
    public float gravedad;
    public bool suelo;
    public float velocidad = 1f;
    public Animator animator;
    public GameObject DeDondeSale;
    public GameObject particulas;

    //para colliders
    public bool isBig;
    public bool isCrouch;
    public BoxCollider2D boxCollider2D;

    //control del Game Over
    public int controlMuerte;

    //HUD
    public GameObject hud;
    public HUDDD hudscript;

    public int controlacion;

    public bool isMuertesita;
    void Start()
    {
        Rigidbody2D = GetComponent<Rigidbody2D>();
        boxCollider2D = GetComponent<BoxCollider2D>();
        
        isBig = false;

        animator = GetComponent<Animator>();

        controlMuerte = 1;

        isMuertesita = animator.GetBool("Muertesita");

    }

        // Update is called once per frame
        void Update()
        {

        //Tecla para volver al menú principal
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(0);
        }

         if(Input.GetKeyDown(KeyCode.L))
        {
            SceneManager.LoadScene(2);
        }



        if (controlMuerte > 0)
        {
         //Usamos input raw para que sean los inputs mas directos
         Horizontal = Input.GetAxisRaw("Horizontal");
            Vertical = Input.GetAxisRaw("Vertical");

            //aqui comprobamos para que la animación que corresponda se ejecute
            //además están separadas por isCrouch, isBig y isCrouch o simplemente isBig
            //esto es para que no saque errores y se junten animaciones porque si no sacaria errores como que | en cuclillas y mirando a la izquierda | y
            //cuando es gigante se queda girado y en posición de cuclilla | en cuclillas y gigante mirando a la derecha
            if ((Horizontal < 0.0f && isCrouch == false) || (Horizontal < 0.0f && isCrouch == true && isBig != true))
            {
            //Cambiamos el scale en -x para que no sea asimétrico
                transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
            //Animacion moviendose dentro del blend.
                animator.SetInteger("VelocidadMovimiento",1);
            }
            //contrario a lo anterior
            else if ((Horizontal > 0.0f && isCrouch == false) || (Horizontal > 0.0f && isCrouch == true && isBig != true))
            {
                transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

                animator.SetInteger("VelocidadMovimiento", -1);

                

            } else if (Horizontal == 0.0f){
                //Animación idle
                animator.SetInteger("VelocidadMovimiento", 0);
            }

            if (Vertical < 0.0f)
            {
            //animacion en cuclillas cuando le das abajo
                animator.SetBool("Crouch", true);
                isCrouch = true;
                
            } else {
            //contrario a lo anterior
                animator.SetBool("Crouch", false);
                isCrouch = false;
            }

            //comprobamos si es posible el salto
            //si le das al espacio, o el botón de Salto asignado en la escena de InputManager
            //y comprobar si el mario esta tocando el suelo
            if (Input.GetButtonDown("Jump") && suelo==true)
            {
                //hacemos la llamada a la función del salto para que el personaje salte con toda su parsimonia
                Jump();
            }
        }
        }

        
    

   

      private void FixedUpdate() {
          //Se hace para comprobar la variable en directo y este condicionado también a la funcion Mario, para comprobar si el mario esta muerto o no
          controlacion = controlMuerte;

         //comprobación de si el mario es grande y esta en cuclillas
         //neces eso para que el mario no este en cuclillas andando y se mueva mientras esta en cuclillas
         if(isBig==true && isCrouch ==true){
		    
            //HACEMOS QUE NO SE MUEVA EN HORIZONTAL CUANDO ESTÁ EN CUCLILLAS EL MARIO, PERO SIGUE CAYENDO
            Rigidbody2D.velocity = new Vector2(Horizontal * (0), Rigidbody2D.velocity.y-gravedad);
            //Le asignamos la animación Idle mientras está en cuclillas
            animator.SetInteger("VelocidadMovimiento", 0);

             
                
          

        } else{

            //Le damos velocidad de movimiento y le asignamos a parte la gravedad.
            Rigidbody2D.velocity = new Vector2(Horizontal*velocidad, Rigidbody2D.velocity.y-gravedad);   
        }

        
      }

       void Jump(){
        //Le añadimos la fuerza vertical al saltar    
        Rigidbody2D.AddForce(Vector2.up*fuerzaSalto);
        animator.SetBool("Suelo", false);
        animator.SetBool("Jump", true);
    }

    void Big(){
        
        

        controlMuerte ++;


            isBig = true;
        
            animator.SetBool("isBig",true);

            boxCollider2D.size = new Vector2(1.35f, 2.68f);
            boxCollider2D.offset = new Vector2(0f, 0.34f);
            

    }

    void Small(){
        
        StartCoroutine("Parpadeo");
        
        controlMuerte--;
     
            isBig = false;
            animator.SetBool("isBig",false);

            boxCollider2D.size = new Vector2(1.6f, 2f);
            boxCollider2D.offset = new Vector2(0f,0f);

            if(controlMuerte<1){
                
                Muerte();


            }
    }

    //función de cuando la vida está a 0 de la muerte mortal de Mario
    public void Muerte(){
     
        if (controlMuerte == 0){
        //para que no choque con nada cuando muera
        boxCollider2D.isTrigger = true;
        
        animator.SetBool("Muertesita",true);
        
        animator.SetBool("Suelo",false);


        
        
        velocidad = 0;
        
        //para que salte cuando muere
        Rigidbody2D.AddForce(Vector2.up*fuerzaSalto);

        animator.SetBool("ResetPosition",true);
        StartCoroutine("ResetMuerte");
        
    }
    }

    //cuando colisiona el mario tiene que detectar que ha colisionado con el suelo o con todo.
    private void OnCollisionEnter2D(Collision2D collision) {
      if(collision.transform.CompareTag("floors") || collision.transform.CompareTag("Obstacles")){
          animator.SetBool("Suelo", true);
          animator.SetBool("Jump", false);
          suelo = true;
      }
       if(collision.transform.CompareTag("champi")){
        animator.SetBool("Growing", true);

        

      }
    }

    // a lo anterior le pasa lo contrario en caso de que el mariete deje de tocar el suelo
      private void OnCollisionExit2D(Collision2D collision) {
      if(collision.transform.CompareTag("floors") || collision.transform.CompareTag("Obstacles")){
        suelo = false;
      }

    }
   

    public IEnumerator Parpadeo()
    {
        
        //desactivamos la capa que no queremos para que no choque con las capas enemigas
        Physics2D.IgnoreLayerCollision(6,3);

        
       //función del parpadeo de cuando pierdes la vida, nos ponemos en la animación del parpadeo
        animator.SetBool("Parpadeito", true);

        //100 / 60fps de la animación parpadeo que utilizamos en el booleano de arriba
        yield return new WaitForSeconds (1.75f);

        //detenemos la animación cuando ya hemos cumplido con los frames.
        //reseteamos el layer a com true
        Physics2D.IgnoreLayerCollision(6,3, false);

        animator.SetBool("Parpadeito", false); 
    }

    public IEnumerator ResetMuerte()
    {
        
        
        yield return new WaitForSeconds(2.5f);
        

        animator.SetBool("Muertesita",false);
        
        controlMuerte = 1;

        velocidad = 5;
        
        
    }

    
    
}
