using UnityEngine;

public class CameraFade : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public Animator animator;
    public void FadeOut()
    {
        animator.Play("FadeOut");
    }
}
