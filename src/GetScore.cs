using UnityEngine;
using TMPro;

public class GetScore : MonoBehaviour
{

    public int m_Score;
    public int scoreUltima; //guardará la score que se ha conseguido por máximo
    public TMP_Text scoreMaxText;
    public int puntitosGuardados;
    void Start()
    {


      puntitosGuardados = PlayerPrefs.GetInt("last"); //Conseguimos los puntos que hemos obtenido
      m_Score = PlayerPrefs.GetInt("top");

      print("puntitos = " + puntitosGuardados);
      print("m_Score = " + m_Score);
   
      if(puntitosGuardados>m_Score){

        m_Score=puntitosGuardados;
        print("puntitos es mayor" + m_Score);

        scoreMaxText = GameObject.Find("maxscore").GetComponent<TMP_Text>();
        scoreMaxText.text = m_Score.ToString();
        PlayerPrefs.SetInt("top", m_Score);
        PlayerPrefs.Save();

        print("puntitos es mayor update" + m_Score);

      
      } else if (puntitosGuardados<m_Score){
        print("puntitos es menor" + m_Score);
        
        puntitosGuardados=m_Score;

         scoreMaxText = GameObject.Find("maxscore").GetComponent<TMP_Text>();
        scoreMaxText.text = m_Score.ToString();
        PlayerPrefs.SetInt("top", m_Score);
        PlayerPrefs.Save();

        print("puntitos es menor update" + m_Score);

      } else{
        print("puntitos es igual");

        puntitosGuardados=m_Score;
        scoreMaxText = GameObject.Find("maxscore").GetComponent<TMP_Text>();
        scoreMaxText.text = m_Score.ToString();
        PlayerPrefs.SetInt("top", m_Score);
        PlayerPrefs.Save();

        print("puntitos es igual update" + m_Score);

      }
      
      //estas lineas es equivalente a las lineas de codigo de arriba de if, else if, if, else que lo que hacen es estar sentenciando el valor de los puntos del campo y de la escena que acabas de terminar, que dependiendo de eso tienes estas opciones.
      PlayerPrefs.SetInt("top", m_Score);
        PlayerPrefs.Save();
      

      

    }
}
