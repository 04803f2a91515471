/*
 * Holds inspector references to a shadow object and a canvas.
 */
using UnityEngine;

public class VisibleCameraEnemyCar : MonoBehaviour
{
    public GameObject shadow;
    public GameObject canvas;
    
    void OnBecameVisible()
    {
    }
    void OnBecameInvisible()
    {
    }
  
}
