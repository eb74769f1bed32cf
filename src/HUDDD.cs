using UnityEngine;
using TMPro;

public class HUDDD : MonoBehaviour
{
    
    public int life = 3;
    //Aqui le pongo las variables para que funcione la vida
    public TMP_Text textLife;
    public int comprobacion;
    public int resta;

    //las de time
    public TMP_Text textTime;
    public int timer;

    //las de Score
    public TMP_Text textScore;
    public int puntitos;

    //las de Coins
    public TMP_Text textCoins;
    public int moneditas;

    //la puntuación máxima guardada
    public int getScore;
    //añadimos el MonoBehaviour de las vidas para que aparezca en pantalla
    public void Start()
    {
        textLife = GameObject.Find("lives").GetComponent<TMP_Text>();
        textLife.text = life.ToString();

        textTime = GameObject.Find("time").GetComponent<TMP_Text>();
        
        
        textScore = GameObject.Find("score").GetComponent<TMP_Text>();
        textScore.text = puntitos.ToString();

        textCoins = GameObject.Find("coins").GetComponent<TMP_Text>();
        textCoins.text = moneditas.ToString();
        

    }

    //añadimos el MonoBehaviour de las vidas para que aparezca en pantalla
    public void Update()
    {
        
        
        textScore = GameObject.Find("score").GetComponent<TMP_Text>();
        textScore.text = puntitos.ToString();

        textCoins = GameObject.Find("coins").GetComponent<TMP_Text>();
        textCoins.text = moneditas.ToString();

        getScore = PlayerPrefs.GetInt("top");
        PlayerPrefs.SetInt("last", puntitos);
        PlayerPrefs.Save();


    }



    //Escribimos la función porque si no el HUD no nos rebaja las vidas del mario, ya que no funciona y se queda estático
    //con esta función podemos cambiar las variables dinamicamente
    public void Lives(int x) {

        
        life = -1 + life;
        textLife.text = life.ToString();

        

    } 

    //Función de Monedas, celda de Monedas
    public void MonedasSuma(int x) {
        moneditas = moneditas + x;
        textCoins.text = moneditas.ToString();
    }

    //puntitos, function para añadir puntitos
    public void PuntosSuma(int x) {
        puntitos = puntitos + x;
        textScore.text = puntitos.ToString();
        
    } 

   
}
