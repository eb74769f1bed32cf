/*
 * Coroutine jitters this object's position for shakeTime seconds, scaled by curve; Awake stores
 * the latest instance in Myinstance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shake : MonoBehaviour
{
    public static Shake Myinstance;
    public float shakeTime = 1f;
    public AnimationCurve curve;
    void Awake()
    {
        Myinstance = this;
    }

    
    void Update()
    {
    }

    public IEnumerator ShakeShakeShake(){
        
        Vector3 StartPosition = transform.position;

        float TimeUsed=0f;

        while(TimeUsed<shakeTime){
            TimeUsed += Time.deltaTime;

            // Progress from 0 to 1 samples the curve: 0.5s into a 1s shake reads 0.5.
            float strength= curve.Evaluate(TimeUsed / shakeTime);
            transform.position = StartPosition + Random.insideUnitSphere * strength;
            yield return null;
        }

        

        // Removes the last random offset.
        transform.position=StartPosition;
    }
    
}
