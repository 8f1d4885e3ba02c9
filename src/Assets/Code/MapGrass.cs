/*
 * Grass that vanishes the first time it is clicked.
 */
using UnityEngine;



public class MapGrass : MonoBehaviour,ChickButtonDown
{
    public void OnThisDown()
    {
        Destroy(gameObject);
    }
}
