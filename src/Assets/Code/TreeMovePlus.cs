/*
 * Scrolls like TreeMov, but each wrap redraws seven sprites from mp.trees: sps[0] from indices
 * 0–7, sps[1]–sps[5] from 8–20 and sps[6] from 21–25, since Random.Range excludes its upper bound.
 */
using UnityEngine;



public class TreeMovePlus : TreeMov
{

    public SpriteRenderer[] sps;

    public override void FixedUpdate()
    { if(!mp.playercanmove)
        {
            return;
        }
        transform.Translate(_diraction);
        if (transform.position.x < _position)
        {
            transform.position = new Vector2(-_position, transform.position.y);
            sps[0].sprite=mp.trees[Random.Range(0,8)];
            for (int c=0;c<5;c++)
            {
                sps[c+1].sprite = mp.trees[Random.Range(8, 21)];
            }
            sps[6].sprite = mp.trees[Random.Range(21, 26)];

           
        }
    }

}
