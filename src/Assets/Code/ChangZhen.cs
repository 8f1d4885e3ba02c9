/*
 * An enemy with 100 hit points that loses mp.Damage per click and is destroyed at zero or below.
 */
using UnityEngine;

using Zenject;



public class ChangZhen : MonoBehaviour,ChickButtonDown
{
    [Inject]
    public MapControl mp;
    public int hp = 100;
    public void OnThisDown()
    {
        hp -= mp.Damage;
        if (hp <= 0)
        {
            Destroy(gameObject);
        }
    }
}
