/*
 * A coin: when the player enters its trigger, it adds one coin and 200 points through the HUD
 * object's HUDDD component, then removes itself.
 */
using UnityEngine;

public class Monedas : MonoBehaviour
{
    public int monedas;
    public GameObject hud;
    public HUDDD hudscript;
    // Start is called before the first frame update
    void Start()
    {
        monedas = 0;
        hud = GameObject.Find("HUD");
        hudscript = hud.GetComponent<HUDDD>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.CompareTag("personaje")){
             SumarMonedas();
             Puntitos();
        }
    }
     
     public void SumarMonedas(){
     hud.GetComponent<HUDDD>().MonedasSuma(1);
     // Destroy takes effect at the end of the frame, so Puntitos still runs after this call.
     Destroy(gameObject);
     }
     public void Puntitos(){
        hud.GetComponent<HUDDD>().PuntosSuma(200);
     }

     
}
