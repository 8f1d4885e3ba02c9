/*
 * A pickup item that drifts left across the map and is destroyed when it arrives or after it is
 * collected. Awake finds the MapControl two levels up and starts the drift. OnThisDown handles a
 * press: if the player is close enough, it applies the effect chosen by whichOne to MapControl,
 * then shows a message, plays a sound and fades the item out. isDown and the cleared
 * mp.chickButtonDown keep one item from being applied twice.
 */
using DG.Tweening;



using UnityEngine;

using Zenject;



public class MapThing : MonoBehaviour,ChickButtonDown
{
    [Inject]
    public MapControl mp;
    public string _name;
    /// <summary>
    /// Selects the effect in OnThisDown: 0–6 and 29 set Damage and the weapon sprite, 7–10 go to
    /// PickAYao, 11–25 set tool or armour values, and 26–28 set whichBao.
    /// </summary>
    public int whichOne;
    /// <summary>
    /// Set on a successful pickup so that later presses return early.
    /// </summary>
    public bool isDown;
    private void Awake()
    {
       
        // This overrides the injected value, so the object must sit two levels below a MapControl.
        mp = transform.parent.parent.GetComponent<MapControl>();
        // Moves to x = -11 over 18 seconds at constant speed, then destroys the object.
        transform.DOMoveX(-11, 18).SetEase(Ease.Linear).OnComplete(() => {
            
            Destroy(gameObject);
        });
    }
    public void  EndThisThing ()
    {
        // Destroys the object six seconds from now, whatever its pickup state.
        Destroy(gameObject, 6);
    }
    public void OnThisDown()
    {try
        {if (isDown||mp.chickButtonDown==null)
            {
                return;
            }
            // Compares the squared distance with 103, so the reach is about 10.15 units (10.15² ≈
            // 103).
            if (Vector3.SqrMagnitude(this.transform.position - mp.player.position) < 103)
            {
                isDown = true;
                // With the target cleared, a further press does nothing until the trigger stores a
                // new target.
                mp.chickButtonDown = null;
                switch (whichOne)
            {
                case 0:
                    mp.Damage = 30;break;
                case 1:
                    mp.Damage = 32;break;
                case 2:
                    mp.Damage = 35; break;
                case 3:
                    mp.Damage = 38; break;
                case 4:
                    mp.Damage = 40; break;
                case 5:
                    mp.Damage = 42; break;
                case 6:
                    mp.Damage = 45;break;
                case 7:
                    // Cases 7 to 10 hand the item to PickAYao and return, so the message, sound,
                    // fade and weapon sprite below are skipped.
                    mp.PickAYao(1, this.transform); return;
                case 8:
                    mp.PickAYao(2, this.transform); return;
                case 9:
                    mp.PickAYao(3, this.transform); return;
                case 10:
                    mp.PickAYao(4, this.transform); return;
                case 11:
                    // Cases 11–19 each set one of three tool values, shown in tools[0], tools[1]
                    // or tools[2]; the sprite index always equals whichOne.
                    mp.toolLonget = 6;mp.tools[0].sprite = mp.toolSps[11]; 
                    break;
                case 12:
                    mp.toolLonget = 8; mp.tools[0].sprite = mp.toolSps[12];
                    break;
                case 13:
                    mp.toolLonget = 10; mp.tools[0].sprite = mp.toolSps[13];
                    break;
                case 14:
                    mp.toolspeed = 6; mp.tools[1].sprite = mp.toolSps[14];
                    break;
                case 15:

                    mp.toolspeed = 8; mp.tools[1].sprite = mp.toolSps[15];
                    break;
                case 16:

                    mp.toolspeed = 10;mp.tools[1].sprite = mp.toolSps[16];
                    break;
                case 17:

                    mp.tooldamage = 6; mp.tools[2].sprite = mp.toolSps[17];
                    break;
                case 18:

                    mp.tooldamage = 8; mp.tools[2].sprite = mp.toolSps[18];
                    break;
                case 19:

                    mp.tooldamage = 10; mp.tools[2].sprite = mp.toolSps[19];
                    break;
                case 20:

                    // Cases 20–25 set headArm or WearArm and call CountHead or CountArm
                    // immediately, before the skill icon changes.
                    mp.headArm = 35;mp.CountHead();mp.skills[1].sprite = mp.toolSps[20];
                    break;
                case 21:

                    mp.headArm = 50; mp.CountHead(); mp.skills[1].sprite = mp.toolSps[21];
                    break;
                case 22:

                    mp.headArm = 65; mp.CountHead(); mp.skills[1].sprite = mp.toolSps[22];
                    break;
                case 23:

                    mp.WearArm = 60; mp.CountArm(); mp.skills[2].sprite = mp.toolSps[23];
                    break;
                case 24:

                    mp.WearArm = 80; mp.CountArm(); mp.skills[2].sprite = mp.toolSps[24];
                    break;
                case 25:

                    mp.WearArm = 100;mp.CountArm(); mp.skills[2].sprite = mp.toolSps[25];
                    break;
                case 26:

                    mp.whichBao = 1; 
                    mp.skills[3].sprite = mp.toolSps[26];
                    // Case 26 empties whichYao slots 1 and 2 and case 27 empties slot 2, resetting
                    // their icons to toolSps[29]; case 28 keeps both.
                    mp.whichYao[1] = 0;mp.whichYao[2] = 0;
                    mp.yaos[1].sprite = mp.toolSps[29];
                    mp.yaos[2].sprite = mp.toolSps[29];
                    break;
                case 27:

                    mp.whichBao = 2; mp.skills[3].sprite = mp.toolSps[27];
                    mp.whichYao[2] = 0;
                    mp.yaos[2].sprite = mp.toolSps[29];
                    break;
                case 28:

                    mp.whichBao = 3; mp.skills[3].sprite = mp.toolSps[28];
                    break;
                case 29:

                    mp.Damage = 60; break;
            }
                // This is reached for every whichOne except 7–10, including values that have no
                // case.
                mp.MakeAWord("拾取！" + _name);
                mp.MakeASound(2);

                // Fades the item to transparent over one second, then destroys it.
                this.transform.GetComponent<SpriteRenderer>().DOColor(Color.clear, 1).SetEase(Ease.Linear).OnComplete(() =>
                {

                    Destroy(this.gameObject);
                });
                // Damage cases use whichOne as the index into wuqis and toolSps; case 29 uses
                // tulong instead.
                if (whichOne<=6)
                {
                    mp.wuqi.sprite = mp.wuqis[whichOne];
                    mp.skills[0].sprite = mp.toolSps[whichOne];
                }
                else if(whichOne==29)
                {
                    mp.wuqi.sprite = mp.tulong;
                    mp.skills[0].sprite = mp.tulong;
                }
            }
            else
            { mp.MakeAWord("距离太远啦！");
            }
        }catch
        {

        }
    }
}
