/*
 * Drives a turtle enemy that walks while near the player, turns at obstacles and other enemies,
 * and turns into a shell when landed on from above. The flags isChafado and isShell gate both
 * walking and all trigger handling; a stomp sets both, and Parpadeito clears them on a timer.
 * conteo hands the stomp to Update so that Parpadeito starts once per stomp.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Rendering;


public class KOOPA_ : MonoBehaviour
{
public int speed;
public int speedShell;
public bool moveRight;
public Animator animator;
 // Referencia al componente Rigidbody2D
private Rigidbody2D rb;
private GameObject player;
public Animator animacion;
public bool isChafado = false;
public bool isShell;
private int saltito;
public int conteo = 0;
public float playerPosition;
public float koopaPosition;

    void Start()
    {
        animator = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
        player = GameObject.FindGameObjectWithTag("personaje");
        animacion = player.GetComponent<Animator>();
        isChafado = false;
        isShell = false;
        saltito = player.GetComponent<Movimiento2D>().fuerzaSalto;
        conteo = 0;

        animator.SetBool("IsShell", false); //Hago que al inicio se ejecute la animación del Koopa caminando
        animator.SetBool("ShellMoves", false);
    }


    void Update()
    {
        playerPosition = player.transform.position.x;
        koopaPosition = gameObject.transform.position.x;
        float distanciaX = koopaPosition-playerPosition;
        // distanciaX is signed, so the koopa acts when it is under 16 units to the right of the
        // player, or anywhere to its left.
        if (distanciaX<16 ){
         if (!isChafado && !isShell) //Si no estoy chafado camino
            {
                if (moveRight){
                transform.Translate(2 * Time.deltaTime * speed, 0, 0);
                }else{
                transform.Translate(-2 * Time.deltaTime * speed, 0, 0);
                }
            }
         // Bumping conteo from 1 to 2 keeps Parpadeito from restarting on later frames; Parpadeito
         // resets it to 0.
         if (conteo==1){
            StartCoroutine("Parpadeito");
            conteo++;
         }
        } 
    }



    private void OnTriggerEnter2D(Collider2D collision)
    {
       
        if (!isChafado && !isShell) //Si no estoy chafado y no estoy como caparazón (no puedo ser chafado mientras soy caparazón)
        {
            if (collision.transform.CompareTag("personaje")) //Colisión con el personaje
            {
             //Ángulo de colisión entre el koopa y el personaje
                Vector3 koopaToPlayer =(player.transform.position - transform.position);
                float angle = Vector3.Angle(koopaToPlayer, transform.up);
             

             // Under 45 degrees means the player is close to straight above: directly overhead
             // gives 0, level beside it gives 90.
             if (angle < 45f) // Si la colisión es de arriba, me convierto en caparazón
                {
                    animator.SetBool("IsShell", true);

                    StartCoroutine("noMeMires");
                    isChafado = true;
                    isShell = true;
                    conteo++;

                    

                } else { // Si es de abajo, el personaje se hace pequeño
                 
                
                collision.gameObject.SendMessage("Small");
                

                }

            }
            
            // Any obstacle or enemy reverses the direction, whichever way it was walking.
            if (collision.gameObject.CompareTag("Obstacles") || collision.gameObject.CompareTag("Enemy"))
            {
                if (moveRight) // Si al momento de chocar con #OBSTACLE# va a la derecha, vira a la izquierda
                {
                    FlipDireccion();

                } else FlipDireccion(); // Si no va hacia la derecha vira a la derecha
            }
        }
    }

    /// <summary>
    /// Toggles moveRight and negates localScale.x so the sprite faces the new direction.
    /// </summary>
    void FlipDireccion() //Esta función "virará" la dirección del Koopa.
    {
        moveRight = !moveRight; // Invertir la dirección

        // Flipear el objeto
        Vector3 newScale = gameObject.transform.localScale;
            newScale.x *= -1;
            transform.localScale = newScale;
    }



    void SlideKoopa()
    {
        isChafado = true;
        isShell = true;

        float direction = moveRight ? 1f : -1f;

        rb.velocity = new Vector2(direction * speedShell, rb.velocity.y);

        

    }


        /// <summary>
        /// IgnoreLayerCollision is global, so for 2 seconds nothing on layer 6 collides with
        /// anything on layer 3, while the player is pushed up by saltito.
        /// </summary>
        public IEnumerator noMeMires()
    {
        Physics2D.IgnoreLayerCollision(6,3);
        player.GetComponent<Rigidbody2D>().AddForce(Vector2.up * saltito); 
        yield return new WaitForSeconds(2f);
        Physics2D.IgnoreLayerCollision(6,3,false);
    }
        /// <summary>
        /// After a stomp: at 3 s isShell clears and ShellMoves plays, at 4.6 s both animations
        /// reset, and at 5.6 s isChafado clears and walking resumes.
        /// </summary>
        public IEnumerator Parpadeito()
    {
        yield return new WaitForSeconds(3f);
        conteo = 0;
        isShell = false;
        animator.SetBool("ShellMoves", true);
        yield return new WaitForSeconds(1.6f);
        animator.SetBool("ShellMoves", false);
        animator.SetBool("IsShell", false);
        yield return new WaitForSeconds(1f);
        isChafado = false;
    }
    
}
