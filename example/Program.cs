/*
 * Builds a minimal scene by hand and plays it without the engine: a MapControl with text, sound,
 * blank sprite tables and renderers, a player, a slow background mover and a faster tree row. Main
 * reads each argument as kind@x, drops that item under the tree row, lets one simulated second
 * pass, presses it and prints the map state. Lay must run first, since Make uses mp, Thing uses
 * row, and Run uses back and row.
 */
using System;
using System.Linq;
using DG.Tweening;
using UnityEngine;

public static class Program
{
    public static MapControl mp;
    public static TreeMov back;
    public static TreeMovePlus row;
    public static void Main(string[] args)
    {
        Lay();
        foreach (var a in args)
        {
            var p = a.Split('@');
            var t = Drop(int.Parse(p[0]), p.Length > 1 ? float.Parse(p[1]) : 2);
            Run(1);
            Press(t);
            Console.WriteLine($"{a}: x={t.transform.position.x:0.0} {mp.word.text} Damage={mp.Damage} wuqi={mp.wuqi.sprite?.name} tool={mp.toolLonget},{mp.toolspeed},{mp.tooldamage} arm={mp.headArm},{mp.WearArm} bao={mp.whichBao} yao={string.Join(",", mp.whichYao)} trees={row.transform.position.x:0.0},{row.sps[0].sprite?.name}");
        }
    }
    public static MapControl Lay()
    {
        var map = new GameObject();
        // mp is set before any Make call, because Make hands it to every [Inject] field.
        mp = map.AddComponent<MapControl>();
        mp.word = map.AddComponent<TextMesh>();
        mp.source = map.AddComponent<AudioSource>();
        mp.sounds = Blank<AudioClip>(3);
        mp.wuqis = Blank<Sprite>(7); mp.toolSps = Blank<Sprite>(30); mp.trees = Blank<Sprite>(26);
        mp.tulong = new Sprite { name = "tulong" };
        mp.wuqi = Renderers(1)[0];
        mp.tools = Renderers(3); mp.skills = Renderers(4); mp.yaos = Renderers(3);
        mp.playercanmove = true;
        mp.player = Make<PlayerTrigger>(new GameObject()).transform;
        back = Make<TreeMov>(new GameObject());
        back._diraction = new Vector2(-0.02f, 0); back._position = -20;
        row = Make<TreeMovePlus>(new GameObject());
        row.transform.parent = map.transform;
        row._diraction = new Vector2(-0.1f, 0); row._position = -20;
        row.sps = Renderers(7);
        return mp;
    }
    static T[] Blank<T>(int n) where T : UnityEngine.Object, new() => Enumerable.Range(0, n).Select(i => new T { name = "" + i }).ToArray();
    static SpriteRenderer[] Renderers(int n) => Enumerable.Range(0, n).Select(i => new GameObject().AddComponent<SpriteRenderer>()).ToArray();
    public static T Make<T>(GameObject g) where T : Component, new()
    {
        var c = g.AddComponent<T>();
        // GetFields sees only public fields, and each one marked [Inject] receives mp.
        foreach (var f in c.GetType().GetFields())
        {
            if (f.IsDefined(typeof(Zenject.InjectAttribute), false)) f.SetValue(c, mp);
        }
        return c;
    }
    public static GameObject Thing(string tag, float x)
    {
        var g = new GameObject { tag = tag };
        g.transform.parent = row.transform;
        g.transform.position = new Vector3(x, 0);
        g.AddComponent<SpriteRenderer>();
        g.AddComponent<Collider2D>();
        return g;
    }
    public static MapThing Drop(int n, float x)
    {
        var t = Make<MapThing>(Thing("MapThing", x));
        t.whichOne = n; t._name = "" + n;
        return t;
    }
    public static void Run(float seconds)
    {
        // Each step is one 0.02 s fixed step, so Run(1) is 50 steps; time moves first so that the
        // movers and the tweens see the new time.
        for (int f = 0; f < seconds * 50; f++)
        {
            Time.time += 0.02f;
            back.FixedUpdate();
            row.FixedUpdate();
            DOTween.Step();
        }
    }
    public static void Press(Component t)
    {
        // The touch message reaches the player before the click, so OnChickDown can act on what
        // the player has just touched.
        mp.player.gameObject.SendMessage("OnTriggerStay2D", t.GetComponent<Collider2D>());
        mp.OnChickDown();
    }
}
