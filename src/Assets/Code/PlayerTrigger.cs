/*
 * While the player's trigger overlaps an object tagged Grass, Enemy or MapThing, stores that
 * object's component as mapControl.chickButtonDown, the target MapThing.OnThisDown checks.
 */
using UnityEngine;

using Zenject;



public class PlayerTrigger : MonoBehaviour
{
    [Inject]
    public MapControl mapControl;
    private void OnTriggerStay2D(Collider2D collision)
    {
        // Other tags leave the stored target unchanged.
        if(collision.tag=="Grass")
        {
            mapControl.chickButtonDown = collision.GetComponent<MapGrass>();
        }
        else
        if (collision.tag == "Enemy")
        {
            mapControl.chickButtonDown = collision.GetComponent<ChangZhen>();
        }
        else
        if (collision.tag == "MapThing")
        {
            mapControl.chickButtonDown = collision.GetComponent<MapThing>();
        }
    }
}
