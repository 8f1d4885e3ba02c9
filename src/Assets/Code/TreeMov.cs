/*
 * Scrolls an object by _diraction each physics step while mp.playercanmove is true; once x drops
 * below _position it wraps to -_position, so -20 becomes 20.
 */
using UnityEngine;

using Zenject;



public class TreeMov : MonoBehaviour
{
    public Vector2 _diraction;
    public float _position;
    [Inject]
    public MapControl mp;
    public virtual void FixedUpdate()
    {if(!mp.playercanmove)
        {
            return;
        }
        transform.Translate(_diraction);
        if(transform.position.x<_position)
        {
            transform.position=new Vector2(-_position,transform.position.y);
        }
    }
}
