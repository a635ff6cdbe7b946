/*
 * Shakes a transform by moving its local position each frame to a random point within a sphere of
 * radius shakeAmount, for as long as shake stays positive.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    public Transform camTransform;

    public float shake = 0;
    public float shakeAmount = 0.7f;
    public float decreaseFactor = 1.0f;

    Vector3 originalPos;

    void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void OnEnable()
    {
        originalPos = camTransform.localPosition;
    }

    void Update()
    {
        if (shake > 0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

            shake -= Time.deltaTime * decreaseFactor;
        }
        else
        {
            // Clears any overshoot below zero, and puts the transform back at the position saved
            // in OnEnable on every idle frame.
            shake = 0f;
            camTransform.localPosition = originalPos;
        }
    }
}
