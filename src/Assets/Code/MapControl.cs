/*
 * Holds the shared game state (equipment numbers, potion slots, UI renderers and sprite tables)
 * together with helpers that show a message and play a sound. OnChickDown forwards a click to the
 * current chickButtonDown, if one is set, so whatever assigns that field decides what a click
 * does.
 */
using UnityEngine;



public class MapControl : MonoBehaviour
{
    public ChickButtonDown chickButtonDown;
    public Transform player;
    public bool playercanmove;
    public int Damage, toolLonget, toolspeed, tooldamage, headArm, WearArm, Arm, whichBao;
    public int[] whichYao = new int[3];
    public SpriteRenderer wuqi;
    public SpriteRenderer[] tools, skills, yaos;
    public Sprite[] wuqis, toolSps, trees;
    public Sprite tulong;
    public TextMesh word;
    public AudioSource source;
    public AudioClip[] sounds;
    public void OnChickDown()
    {
        if (chickButtonDown != null)
        {
            chickButtonDown.OnThisDown();
        }
    }
    public void PickAYao(int which, Transform thing)
    {
        // Only the first whichBao slots are searched, so with whichBao 0 the bag counts as full.
        // The first slot holding 0 takes the potion and shows toolSps[6 + which], so which 3 shows
        // toolSps[9]. The thing is then destroyed; on a full bag it stays.
        for (int c = 0; c < whichBao; c++)
        {
            if (whichYao[c] == 0)
            {
                whichYao[c] = which;
                yaos[c].sprite = toolSps[6 + which];
                MakeAWord("拾取！" + thing.GetComponent<MapThing>()._name);
                MakeASound(2);
                Destroy(thing.gameObject);
                return;
            }
        }
        MakeAWord("背包满啦！");
    }
    public void CountHead()
    {
        Arm = headArm + WearArm;
    }
    public void CountArm()
    {
        CountHead();
    }
    public void MakeAWord(string w)
    {
        word.text = w;
    }
    public void MakeASound(int n)
    {
        source.PlayOneShot(sounds[n]);
    }
}
