using UnityEngine;

public class DeathGoomba : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //en el inspector le he puesto que cuando la animación de muerte llegue a su fin que active el método para que se destruya.
    public void DeathFunction(){
        Destroy (gameObject);
    }
}
