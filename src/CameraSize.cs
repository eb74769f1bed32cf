/*
 * Sets the attached camera's orthographic size to newSize once, when the scene starts.
 */
using UnityEngine;

public class CameraSize : MonoBehaviour
{
   [Header("Tamaño Cámara")]
   [Tooltip("El tamaño por defecto es 8.03")]
   public float newSize = 8.03f;
   protected float currentSize;
    // Use this for initialization
    void Start()
    {
        // Records the size the camera had before it is replaced.
        currentSize = GetComponent<Camera>().orthographicSize;
         GetComponent<Camera>().orthographicSize = newSize;
    }
}
