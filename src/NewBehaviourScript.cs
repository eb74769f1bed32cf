/*
 * Drives a second turtle enemy through Rigidbody2D velocity: it patrols between two boundary
 * Transforms and becomes a sliding shell when the player's contact point is at or above its top
 * edge. Update picks walking or sliding from isShell each frame, and isStomped stops both. Start
 * needs an object named shellGPT and one tagged personaje in the scene, or the lookups fail.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    public Transform leftBoundary; // Límite izquierdo
    public Transform rightBoundary; // Límite derecho
    public float moveSpeed = 2f; // Velocidad normal
    public float shellSpeed = 5f; // Velocidad del caparazón
    public float shellLifetime = 5f; // Tiempo que desaparece el caparazón después de ser pisoteado

    private bool isShell; // Indica si el enemigo está en caparazón
    private bool isMovingRight = true; // Dirección inicial
    private bool isStomped; // Para evitar interacción una vez aplastado

    public Animator animator;

    public Animator animacion;
    public GameObject player;
    
    private Rigidbody2D rb;


    public Sprite actualSprite;
    public SpriteRenderer spriteR;
    public GameObject caparazon;
    public Sprite newSprite;


    void Start()
    {
        actualSprite = gameObject.GetComponent<SpriteRenderer>().sprite;
        animator = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();

         // Localiza el objeto en la escena
        caparazon = GameObject.Find("shellGPT");

        // Obtiene el componente SpriteRenderer del otro objeto
        spriteR = caparazon.GetComponent<SpriteRenderer>();
        // Accede al sprite del otro objeto
        newSprite = spriteR.sprite;
        player = GameObject.FindGameObjectWithTag("personaje");
        animacion = player.GetComponent<Animator>();
    }

    void Update()
    {
        if (!isStomped)
        {
            if (!isShell)
            {
                MoveKoopa();
            } else 
            {
                SlideKoopa();
            }
        }
    }

    // Movimiento de caminata entre los límites
    void MoveKoopa()
    {
        // Dirige el movimiento del Koopa hacia la dirección actual
        if (isMovingRight)
        {
            // Only x is set; keeping rb.velocity.y lets gravity and jumps act on the body.
            rb.velocity = new Vector2(moveSpeed, rb.velocity.y);
        }
        else
        {
            rb.velocity = new Vector2(-moveSpeed, rb.velocity.y);
        }

        // Verifica si alcanzó un límite y cambia de dirección
        if ((isMovingRight && transform.position.x >= rightBoundary.position.x) ||
            (!isMovingRight && transform.position.x <= leftBoundary.position.x))
        {
            // The check depends on direction, so standing past the right boundary while heading
            // left does not flip it again; e.g. at x 10.2 heading right, with rightBoundary at 10,
            // it turns left.
            isMovingRight = !isMovingRight; // Invierte la dirección
            Flip();
        }
    }

    // Flip the Koopa's direction
    void Flip()
    {
        Vector3 scale = transform.localScale;
        scale.x *= -1;
        transform.localScale = scale;
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (!isStomped)
        {
            // Si el jugador salta encima del koopa, se vuelve caparazón
            if (collision.gameObject.CompareTag("personaje"))
            {
                // Stomp test: topOfMe is the centre y plus half the collider height, e.g. y 2 and
                // height 1 give 2.5. The first contact point must be at or above it; otherwise the
                // player's Death animation flag is set.
                float hitY = collision.contacts[0].point.y;
                float topOfMe = transform.position.y + GetComponent<Collider2D>().bounds.size.y / 2;

                if (hitY >= topOfMe)
                {
                    TurnIntoShell(); 
                } else {animacion.SetBool("Death", true);}
            }
        }
    }

    // Aplasta el Koopa, lo convierte en caparazón
    void StompKoopa()
    {
        // Freezes the body and drops its collider so nothing touches it again, then destroys the
        // object after shellLifetime seconds.
        isStomped = true;

        // Activa la animación de caparazón quieto
        animator.SetBool("IsShell", true);

        // Detiene el Koopa y desactiva sus colisiones
        rb.velocity = Vector2.zero;
        rb.isKinematic = true;
        GetComponent<Collider2D>().enabled = false;

        // Destruye el caparazón después de un tiempo
        Destroy(gameObject, shellLifetime);
    }

    // Desliza el caparazón en línea recta con velocidad alta
    void SlideKoopa()
    {
        // Mantiene el caparazón en movimiento en la dirección actual
        float direction = isMovingRight ? 1f : -1f;
        // Runs every frame while isShell is set; a kinematic body still moves by its velocity, so
        // the shell keeps sliding at shellSpeed.
        rb.velocity = new Vector2(direction * shellSpeed, rb.velocity.y);

    }

    void TurnIntoShell()
    {
        actualSprite = newSprite;
        isShell = true;

        // Activa la animación del caparazón en movimiento
        animator.SetBool("IsShell", true);

        // Detiene el Koopa y desactiva sus colisiones
        rb.velocity = Vector2.zero;
        // Making the body kinematic and disabling the collider means the shell ignores gravity and
        // no longer collides with anything, including the player.
        rb.isKinematic = true;
        GetComponent<Collider2D>().enabled = false;

    }
}
