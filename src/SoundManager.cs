using UnityEngine;

public class SoundManager : MonoBehaviour
{


    public GameObject marioSong;
    public GameObject marioDeath;
    // Start is called before the first frame update
    void Start()
    {
        
        marioSong = GameObject.Find("MarioSong");
    }

    public void PlaySong(){
        
    }

    public void DeathSong(){
        
    }


    
}
