/*
 * Checks that finishing each of the twenty levels saves progress once and then loads the next
 * level, or the menu after level 20, once the onGWlvls window's OnOffWindows flag has turned off.
 * Player finds the PlayerLvlN type by name, adds it by reflection, gives it the window and sends
 * Start. StepsUntil then sends FixedUpdate steps of 0.02 s each until a condition holds.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Host
{
    static MonoBehaviour Player(int level, GameObject onGWlvls)
    {
        var type = typeof(BallMove).Assembly.GetType("PlayerLvl" + level);
        var player = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(Obj("Ball", "Player"), null);
        type.GetField("onGWlvls").SetValue(player, onGWlvls);
        player.gameObject.SendMessage("Start");
        return player;
    }

    [Theory]
    [InlineData(1, "Lvl2")]
    [InlineData(2, "Lvl3")]
    [InlineData(3, "Lvl4")]
    [InlineData(4, "Lvl5")]
    [InlineData(5, "Lvl6")]
    [InlineData(6, "Lvl7")]
    [InlineData(7, "Lvl8")]
    [InlineData(8, "Lvl9")]
    [InlineData(9, "Lvl10")]
    [InlineData(10, "Lvl11")]
    [InlineData(11, "Lvl12")]
    [InlineData(12, "Lvl13")]
    [InlineData(13, "Lvl14")]
    [InlineData(14, "Lvl15")]
    [InlineData(15, "Lvl16")]
    [InlineData(16, "Lvl17")]
    [InlineData(17, "Lvl18")]
    [InlineData(18, "Lvl19")]
    [InlineData(19, "Lvl20")]
    [InlineData(20, "Menu")]
    public void FinishingALevelSavesProgressAndLoadsTheNext(int level, string next)
    {
        // Progress 4 lets the test see Start copy it into LvlManager.countUnlockedLvls, and the
        // finish raise it to 5.
        PlayerPrefs.SetInt("LvlsManger", 4);
        var window = With<Animator>("onGWlvls");
        window.SetBool("OnOffWindows", true);
        var player = Player(level, window.gameObject);
        Assert.Equal(4, LvlManager.countUnlockedLvls);

        player.gameObject.SendMessage("OnTriggerEnter2D", With<BoxCollider2D>("Finish", "Finish"));
        // The key OCL plus the level number marks that level as finished.
        Assert.Equal(1, PlayerPrefs.GetInt("OCL" + level));
        Assert.Equal(5, PlayerPrefs.GetInt("LvlsManger"));

        int toWindow = StepsUntil(player.gameObject, () => !window.GetBool("OnOffWindows"));
        // About 50 steps (1 s) until the window closes, and about 150 (3 s) in all before the
        // scene changes.
        Assert.InRange(toWindow, 50, 51);
        Assert.Equal("Test", ActiveScene);
        Assert.InRange(toWindow + StepsUntil(player.gameObject, () => ActiveScene != "Test"), 150, 151);
        Assert.Equal(next, ActiveScene);
    }

    [Fact]
    public void FinishingALevelAgainSavesNothingMore()
    {
        // Level 7 is already marked finished, so progress stays 9, yet Lvl8 still loads.
        PlayerPrefs.SetInt("OCL7", 1);
        PlayerPrefs.SetInt("LvlsManger", 9);
        var player = Player(7, With<Animator>("onGWlvls").gameObject);
        player.gameObject.SendMessage("OnTriggerEnter2D", With<BoxCollider2D>("Finish", "Finish"));
        Assert.Equal(9, PlayerPrefs.GetInt("LvlsManger"));
        StepsUntil(player.gameObject, () => ActiveScene != "Test");
        Assert.Equal("Lvl8", ActiveScene);
    }

    [Fact]
    public void TriggersByAnythingButTheFinishOrThePlayerDoNothing()
    {
        // A trigger tagged PlRed gives no menu switch, no save and no scene change; StepsUntil
        // then stops at its cap of 1000 steps.
        var wall = With<BoxCollider2D>("PlRed", "PlRed");
        With<PlayerGMenu>().gameObject.SendMessage("OnTriggerEnter2D", wall);
        Assert.Equal(0, OnOffGW.onOff);

        var player = Player(1, With<Animator>("onGWlvls").gameObject);
        player.gameObject.SendMessage("OnTriggerEnter2D", wall);
        StepsUntil(player.gameObject, () => ActiveScene != "Test");
        Assert.Equal("Test", ActiveScene);
        Assert.Equal(0, PlayerPrefs.GetInt("LvlsManger"));
        Assert.Equal(0, PlayerPrefs.GetInt("OCL1"));

        var pause = With<TriggerPause>();
        pause.FalseDown = Obj();
        pause.FalseDown.SetActive(false);
        // A ball tagged Untagged neither pauses time nor shows FalseDown.
        pause.gameObject.SendMessage("OnTriggerEnter2D", With<BoxCollider2D>("Ball", "Untagged"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(pause.FalseDown.activeSelf);
    }
}
