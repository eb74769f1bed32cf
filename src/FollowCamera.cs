using UnityEngine;

public class FollowCamera : MonoBehaviour
{
    //declaro el jugador que va a ser el objeto que la cámara estará siguiendo
    public GameObject player;
    //los 3 primeros booleanos son para si queremos que la cámara nos siga en cualquier dirección
    [Header("¿Movimiento Horizontal o Vertical?")]
    [Tooltip("movimiento horizontal de la cámara")]
    public bool movimientoHorizontal;
    [Tooltip("movimiento vertical de la cámara")]
    public bool movimientoVertical;
    [Tooltip("Cámara sin restricciones de movimiento")]

    public bool movimientoTotal;

    [Header("¿Movimiento hacia ambos lados?")]
 
    [Tooltip("para ver si la queremos que la cámara siga siempre al jugador o solo lo siga cuando este se mueva: si es HORIZONTAL solo hacia la derecha"
+" y si es Vertical solo hacia arriba.")]
    public bool ambosLados;


   //------------
    [Header("Camera Position")]
    [Tooltip("El valor offset es:                                                        "
    +"para movimiento solo a la derecha: (4.02,5,-1)                                          "
    +"para movimiento en ambos lados: (1.5, 5, -1)" )]
    public Vector3 offset;
    private Vector3 playerViewportPosition;
    [Tooltip("HORIZONTAL minValues(5.29,-0.97,-1) maxValues(178.67,-0.97,-1)"+
"VERTICAL minValues(5.29,-0.97,-1) maxValues(5.29,7.16,-1)")]
    public Vector3 minValues;
    [Tooltip("HORIZONTAL minValues(5.29,-0.97,-1) maxValues(178.67,-0.97,-1)"+
"VERTICAL minValues(5.29,-0.97,-1) maxValues(5.29,7.16,-1)")]
    public Vector3 maxValues;
    [Tooltip("El valor smoothfactor por defecto es 0.5")]
    public float smoothFactor;

    [Tooltip("El valor moveCameraTriggerValue:                   HORIZONTAL 0.45 " +
             "VERTICAL 0.3")]
    public float moveCameraTriggerValue; // 0f = izquierda . 1f = derecha

    void Start()
    {
        player = GameObject.FindGameObjectWithTag("personaje");

        transform.position = player.transform.position + offset;
        //Aunque no este en modo libre de movimiento, pero está seleccionado libre movimiento, se activa libre movimiento

        if (!movimientoVertical && !movimientoTotal){
            movimientoHorizontal=true;
            movimientoTotal=false;
        }
         
         
        if (!movimientoHorizontal && !movimientoTotal){
            movimientoVertical =true; 

            movimientoTotal=false;
        }
       

        if (movimientoTotal){
            movimientoHorizontal=false;
            movimientoVertical=false;
            ambosLados=false;
        }
    }

    void Update()
    {

        if (movimientoHorizontal){
           minValues = new Vector3(5.29f,-0.97f,-1f);
            maxValues = new Vector3(178.67f,-0.97f,-1f);    
            movimientoVertical=false;
            movimientoTotal =false;
            MovimientoHorizontal();
        }

        if(movimientoVertical){
           minValues = new Vector3(5.29f,-0.97f,-1f);
            maxValues = new Vector3(5.29f,7.16f,-1f);
                movimientoHorizontal=false;
            movimientoTotal =false;
            MovimientoVertical();
        } 
            
        
        
        if (movimientoTotal){
                movimientoHorizontal=false;
            movimientoVertical=false;
            ambosLados=false;
            MovimientoTotal();


            
        }

    }

    //función para movimiento hacia ambos lados y movimiento hacia la derecha solamente
    public void MovimientoHorizontal(){

    //Función para ambos lados
     if (ambosLados){
        //le cambiamos el offset obviamente
	     offset = new Vector3(1.5f, 5, -1f);
        //hacemos que la cámara siga al jugador por su viewport point
        playerViewportPosition = Camera.main.WorldToViewportPoint(player.transform.position);

        //si el jugador es mayor de 0f entonces se moverá a la izquierda.
         if (playerViewportPosition.x >= 0f ){
             Vector3 pos = player.transform.position + offset; 
            
            
            pos.y = -0.95f; 
            //movimiento de la cámara, se recomienda entonces la mitad del fixeddeltatime
            Vector3 newPos = Vector3.Lerp(transform.position, pos, smoothFactor * Time.fixedDeltaTime);          
                transform.position = newPos;
         } 
         } else {
            //función lateral createscape
            moveCameraTriggerValue = 0.45f;
            

            //le asignamos la posición de la cámara a la propia "posición" de la cámara
            playerViewportPosition = Camera.main.WorldToViewportPoint(player.transform.position);
       
        if(playerViewportPosition.x >= moveCameraTriggerValue){
            


            //creamos un nuevo vector que tendrá los valores de posición del jugador como tal y le añadiremos el offset
            //que será la posición a la que se moverá la cámara
            
            Vector3 startPosition = player.transform.position + offset;
            
            //a este nuevo vector le añadiremos unos límites de valores que se añadieron en el inspector, que son los que
            //son necesarios para que la cámara solo dé 1 directo a la derecha.
            Vector3 clampStartPosition = new Vector3(Mathf.Clamp(startPosition.x, minValues.x, maxValues.x),
                                      Mathf.Clamp(startPosition.y, minValues.y, maxValues.y),
                                      Mathf.Clamp(startPosition.z, minValues.z, maxValues.z));


            //en esta parte empezamos el movimiento de la cámara con la función lerp usando la posición de la cámara
            //el clampStartPosition como la siguiente posición en la que se tiene que mover, el smoothfactor es el factor
            //de velocidad con el que se moverá la cámara y multiplicado por time.fixedDeltaTime es la optimización en tiempo real
            //de la cámara, o sea que la cámara irá a la velocidad de los Fotogramas por segundo.
            Vector3 lerpStartPosition = Vector3.Lerp(transform.position, clampStartPosition, smoothFactor * Time.fixedDeltaTime);
            transform.position = lerpStartPosition;

            //minValues es el valor mínimo de la "cámara" con lo cual cuando el
            //minValues = lerpStartPosition, el valor mínimo es el valor de la posición de la cámara
            //así hacemos que cuando la cámara se mueva, se acoplará a la posición de la cámara
            //y evitamos que se mueva a atrás porque los valores de minValues ya serán los mismos que los minimos y máximos
            minValues.x = lerpStartPosition.x;
        }
        }

    
    }

    //función para movimiento hacia ambos lados y movimiento hacia arriba solamente
    public void MovimientoVertical(){

    //Función para ambos lados
     if (ambosLados){
        //le cambiamos el offset obviamente
	     offset = new Vector3(1.5f, 5, -1f);
        //hacemos que la cámara siga al jugador por su viewport point
        playerViewportPosition = Camera.main.WorldToViewportPoint(player.transform.position);

        //si el jugador es mayor de 0f entonces se moverá a la izquierda.
         if (playerViewportPosition.y >= 0f ){
             Vector3 pos = player.transform.position + offset; 
            
            
            pos.x = -1.5f; 
            //movimiento de la cámara, se recomienda entonces la mitad del fixeddeltatime
            Vector3 newPos = Vector3.Lerp(transform.position, pos, smoothFactor * Time.fixedDeltaTime);          
                transform.position = newPos;
         } 
         } else {
            //función lateral createscape
            moveCameraTriggerValue = 0.3f;
            

            //le asignamos la posición de la cámara a la propia "posición" de la cámara
            playerViewportPosition = Camera.main.WorldToViewportPoint(player.transform.position);

        if(playerViewportPosition.y >= moveCameraTriggerValue){
            //creamos un nuevo vector que tendrá los valores de posición del jugador como tal y le añadiremos el offset
            //que será la posición a la que se moverá la cámara
            
            Vector3 startPosition = player.transform.position + offset;
            
            //a este nuevo vector le añadiremos unos límites de valores que se añadieron en el inspector, que son los que
            //son necesarios para que la cámara solo dé 1 directo hacia arriba.
            Vector3 clampStartPosition = new Vector3(Mathf.Clamp(startPosition.x, minValues.x, maxValues.x),
                                      Mathf.Clamp(startPosition.y, minValues.y, maxValues.y),
                                      Mathf.Clamp(startPosition.z, minValues.z, maxValues.z));


            //en esta parte empezamos el movimiento de la cámara con la función lerp usando la posición de la cámara
            //el clampStartPosition como la siguiente posición en la que se tiene que mover, el smoothfactor es el factor
            //de velocidad con el que se moverá la cámara y multiplicado por time.fixedDeltaTime es la optimización en tiempo real
            //de la cámara, o sea que la cámara irá a la velocidad de los Fotogramas por segundo.
            Vector3 lerpStartPosition = Vector3.Lerp(transform.position, clampStartPosition, smoothFactor * Time.fixedDeltaTime);
            transform.position = lerpStartPosition;

            //minValues es el valor mínimo de la "cámara" con lo cual cuando el
            //minValues = lerpStartPosition, el valor mínimo es el valor de la posición de la cámara
            //así hacemos que cuando la cámara se mueva, se acoplará a la posición de la cámara
            //y evitamos que se mueva a atrás porque los valores de minValues ya serán los mismos que los minimos y máximos
            minValues.y = lerpStartPosition.y;
        }
        }

    
    }

    public void MovimientoTotal(){
        

        offset = new Vector3(1.5f, 5, -1f);
        
        //hacemos que la cámara siga al jugador por su viewport point
        playerViewportPosition = Camera.main.WorldToViewportPoint(player.transform.position);

        //si el jugador es mayor de 0f entonces se moverá a la izquierda.
         if (playerViewportPosition.x >= 0f ){
             Vector3 pos = player.transform.position + offset; 
                     
            //movimiento de la cámara, se recomienda entonces la mitad del fixeddeltatime
             Vector3 newPos = Vector3.Lerp(transform.position, pos, smoothFactor * Time.fixedDeltaTime);          
                transform.position = newPos;
        }
         
    }
}
