/*
 * Destroys every object that hits its collider or enters its trigger, with no tag check, so the
 * player is removed too if it falls in.
 */
using UnityEngine;

public class LimitBoxBotton : MonoBehaviour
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
       
        Destroy(collision.gameObject);
    }

    public void OnTriggerEnter2D(Collider2D collider){
     
        Destroy(collider.gameObject);
    }
   
}
