// Small working replacement for DOTween: linear tweens that move on with Time.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening;

public enum Ease { Linear }

public class Tweener
{
    float start = Time.time, duration;
    Action<float> set;
    Action done;
    public Tweener(float d, Action<float> s)
    {
        (duration, set) = (d, s);
        DOTween.running.Add(this);
    }
    /// <summary>
    /// This stub ignores the ease, so every tween stays linear, unlike DOTween, which applies the
    /// chosen ease.
    /// </summary>
    public Tweener SetEase(Ease e) => this;
    public Tweener OnComplete(Action a)
    {
        done = a;
        return this;
    }
    public bool Step()
    {
        float p = Math.Min(1, (Time.time - start) / duration);
        set(p);
        if (p == 1) done?.Invoke();
        return p == 1;
    }
}

public static class DOTween
{
    public static List<Tweener> running = new();
    public static void Step() => running.RemoveAll(t => t.Step());
    public static Tweener DOMoveX(this Transform t, float x, float d)
    {
        float from = t.position.x;
        return new Tweener(d, p => t.position.x = from + (x - from) * p);
    }
    public static Tweener DOColor(this SpriteRenderer s, Color to, float d)
    {
        var c = s.color;
        return new Tweener(d, p => s.color = new Color(c.r + (to.r - c.r) * p, c.g + (to.g - c.g) * p, c.b + (to.b - c.b) * p, c.a + (to.a - c.a) * p));
    }
}
