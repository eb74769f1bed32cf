/*
 * Moves the object sideways at 2 * speed units per second along its local x every frame, and
 * reverses it whenever its trigger touches an obstacle or an enemy.
 */
using UnityEngine;

public class SetaWalk : MonoBehaviour
{
    public int speed;
public bool moveRight;
public Animator animator;
private GameObject player;

    void Start()
    {
        player = GameObject.FindGameObjectWithTag("personaje");
    }   

void Update() {
        if (moveRight)
        {
            transform.Translate(2 * Time.deltaTime*speed,0,0);
        }else 
        {
            transform.Translate(-2 * Time.deltaTime*speed,0,0);
        }
}
private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Obstacles") || collision.gameObject.CompareTag("Enemy"))
        {
            if (moveRight) // Si al momento de chocar con #OBSTACLE# va a la derecha, vira a la izquierda
            {
                Flip();

            } else Flip(); // Si no va hacia la derecha vira a la derecha
        }
    }

/// <summary>
/// Toggling moveRight and negating localScale.x together keep facing and movement in step; a scale
/// x of 1 becomes -1.
/// </summary>
void Flip()
{
    moveRight = !moveRight; // Invertir la dirección

        // Flipear el objeto
        Vector3 newScale = gameObject.transform.localScale;
            newScale.x *= -1;
            transform.localScale = newScale;
}

}
