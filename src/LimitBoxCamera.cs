/*
 * Destroys only objects tagged Enemy or champi that hit it as solid colliders; triggers and all
 * other objects are left alone.
 */
using UnityEngine;

public class LimitBoxCamera : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnCollisionEnter2D(Collision2D collision){
        if (collision.transform.CompareTag("Enemy") || collision.transform.CompareTag("champi")){
        Destroy(collision.gameObject);
        }
    }
}
