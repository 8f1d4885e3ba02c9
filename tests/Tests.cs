/*
 * xUnit checks of the scene from Program.Lay under simulated time: items that drift and expire,
 * pickups by kind and distance, potion slots, clicks on grass and enemies, and the scrolling
 * scenery. xUnit makes a new Tests per test and the field initializer calls Lay, so each test
 * starts from a fresh mp, back and row.
 */
using UnityEngine;
using Xunit;
using static Program;

public class Tests
{
    MapControl mp = Lay();
    /// <summary>
    /// Drops an item, lets one second pass, then presses it.
    /// </summary>
    static MapThing Pick(int n, float x = 2)
    {
        var t = Drop(n, x);
        Run(1);
        Press(t);
        return t;
    }
    [Fact]
    public void ItemsDriftAndGo()
    {
        var t = Drop(3, 2);
        var e = Drop(3, 2);
        e.EndThisThing();
        Run(5.9f);
        Assert.False(e.gameObject.destroyed);
        Run(3.1f);
        Assert.True(e.gameObject.destroyed);
        Assert.Equal(-4.5, t.transform.position.x, 1);
        Run(9.1f);
        Assert.True(t.gameObject.destroyed);
    }
    [Fact]
    public void PickUpWhatIsNear()
    {
        var t = Pick(3);
        Assert.Equal(38, mp.Damage);
        Assert.Same(mp.wuqis[3], mp.wuqi.sprite);
        Assert.Equal("拾取！3", mp.word.text);
        Run(1.1f);
        Assert.True(t.gameObject.destroyed);
        Pick(15);
        Assert.Equal(8, mp.toolspeed);
        Pick(21);
        Pick(24);
        Assert.Equal(130, mp.Arm);
        t = Pick(29);
        Assert.Same(mp.tulong, mp.wuqi.sprite);
        Pick(12, 14);
        Assert.Equal("距离太远啦！", mp.word.text);
        Assert.Equal(0, mp.toolLonget);
        mp.Damage = 0;
        Press(t);
        mp.chickButtonDown = null;
        Drop(3, 2).OnThisDown();
        Assert.Equal(0, mp.Damage);
    }
    [Fact]
    public void PotionsFillTheBagSlots()
    {
        Pick(28);
        Assert.True(Pick(7).gameObject.destroyed);
        Pick(8);
        Pick(9);
        Assert.Equal(new[] { 1, 2, 3 }, mp.whichYao);
        Assert.Same(mp.toolSps[9], mp.yaos[2].sprite);
        var t = Pick(10);
        Assert.Equal("背包满啦！", mp.word.text);
        Run(1.1f);
        Assert.False(t.gameObject.destroyed);
        Pick(27);
        Assert.Equal(new[] { 1, 2, 0 }, mp.whichYao);
    }
    [Fact]
    public void PressOnWhatThePlayerTouches()
    {
        var grass = Make<MapGrass>(Thing("Grass", 0));
        Press(grass);
        Assert.True(grass.gameObject.destroyed);
        var enemy = Make<ChangZhen>(Thing("Enemy", 0));
        mp.Damage = 60;
        Press(enemy);
        Assert.False(enemy.gameObject.destroyed);
        Press(enemy);
        Assert.True(enemy.gameObject.destroyed);
    }
    [Fact]
    public void BackgroundAndTreesScrollAndWrap()
    {
        Run(4.1f);
        Assert.Contains(row.sps[0].sprite, mp.trees[..8]);
        Assert.All(row.sps[1..6], s => Assert.Contains(s.sprite, mp.trees[8..21]));
        Assert.Contains(row.sps[6].sprite, mp.trees[21..]);
        mp.playercanmove = false;
        Run(1);
        // The expected -4.1 equals the 205 steps of Run(4.1f) at the -0.02 set in Lay, with
        // nothing added by the paused second.
        Assert.Equal(-4.1, back.transform.position.x, 1);
        Assert.Equal(19.5, row.transform.position.x, 1);
    }
}
