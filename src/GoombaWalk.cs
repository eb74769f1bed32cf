using UnityEngine;

public class GoombaWalk : MonoBehaviour
{
    // Start is called before the first frame update

    //creamos la movida de la velocidad y de la dirección derecha o izquierda
  public int speed;  
  public bool moveRight;

  public Animator animator;

  //pillamos al player para el la distancia del goomba
  private GameObject player;
  public float playerPosition;
  
  public float goombaPosition;


  void Start()
    {
        //pillamos el tag del player
        player = GameObject.FindGameObjectWithTag("personaje");
    }

  
  //pillamos la mov de goomba, con su posicion equivalente a la del jugador
  void Update()
    {
        playerPosition = player.transform.position.x;
        goombaPosition = gameObject.transform.position.x;

        //comprobacion de si el enemigo está a menos de 16 pixeles del jugador para que este funcione, si no no hay goomba
        
        if ((goombaPosition-playerPosition) < 16) {

        //si el goomba esta en movimiento a derecha funcionará en +x, si no en -x.
        if(moveRight){
            
            transform.Translate(2* Time.deltaTime* speed, 0, 0);
        

        } else {

            
            transform.Translate(-2* Time.deltaTime* speed, 0,0);
        
    }
}
}

//comprobamos las colisiones con ellos mismos y con obstáculos
//si es así, rota esta movida
  private void OnTriggerEnter2D(Collider2D collision) {
      if(collision.gameObject.CompareTag("Obstacles") || collision.gameObject.CompareTag("Enemy")){
            

            if(moveRight){
                
                Flip();
                
            
            
            } else{
                
                Flip();
            
        }
      }
    }


//le da vuelta al goomba para que mire hacia el otro lado
  //lo multiplica por -1
    private void Flip(){
        moveRight = !moveRight;
        Vector3 localScale = gameObject.transform.localScale;
        localScale.x *=-1;
        transform.localScale = localScale;
    }
}
