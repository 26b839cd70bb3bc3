/*
 * Checks the menu scene: the play buttons, the switch from the menu to the level list when the
 * menu ball reaches the finish, which levels the list unlocks from saved progress, and the loading
 * of levels and the menu. LevelList saves the progress, wires twenty locked buttons and the
 * private unlockedIcon sprite into LvlManager by reflection, and sends Start. Unlocked then counts
 * a level as open only when its button is interactable and shows that sprite.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Host
{
    // The level list as the menu scene holds it: twenty locked buttons.
    static (LvlManager manager, GameObject[] levels, Sprite unlockedIcon) LevelList(int progress)
    {
        PlayerPrefs.SetInt("LvlsManger", progress);
        var manager = With<LvlManager>("LvlManager");
        var unlockedIcon = new Sprite();
        // unlockedIcon is private, so reflection needs the NonPublic and Instance flags.
        typeof(LvlManager).GetField("unlockedIcon", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(manager, unlockedIcon);
        var levels = Enumerable.Range(1, 20).Select(i => Obj("lvl" + i)).ToArray();
        for (int i = 0; i < 20; i++)
        {
            levels[i].AddComponent<Image>();
            levels[i].AddComponent<Button>().interactable = false;
            typeof(LvlManager).GetField("unlockedLvl" + (i + 1)).SetValue(manager, levels[i]);
        }
        manager.gameObject.SendMessage("Start");
        return (manager, levels, unlockedIcon);
    }

    static int[] Unlocked(GameObject[] levels, Sprite unlockedIcon)
    {
        return Enumerable.Range(1, 20).Where(i => levels[i - 1].GetComponent<Button>().interactable && levels[i - 1].GetComponent<Image>().sprite == unlockedIcon).ToArray();
    }

    [Fact]
    public void PlayShowsThePlayerAndHidesTheMenu()
    {
        var start = With<StartGame>();
        (start.player, start.arrow) = (Obj("Player"), Obj("Arrow"));
        start.player.SetActive(false);
        var menu = With<GlobalMenu>();
        (menu.panelOf, menu.playButton) = (Obj("panelOf"), Obj("Play"));

        start.Game();
        menu.PlayLvls();
        Assert.True(start.player.activeSelf);
        Assert.False(start.arrow.activeSelf);
        Assert.False(start.gameObject.activeSelf);
        Assert.False(menu.panelOf.activeSelf);
        Assert.False(menu.playButton.activeSelf);
    }

    [Fact]
    public void MenuBallAtTheFinishSwitchesToTheLevelList()
    {
        var window = With<OnOffGW>("GW");
        var anim = window.gameObject.AddComponent<Animator>();
        (window.EverythingMenu, window.EverythingLvls) = (Obj("EverythingMenu"), Obj("EverythingLvls"));
        window.EverythingLvls.SetActive(false);
        window.gameObject.SendMessage("Start");
        // The menu ball reaching the finish sets the shared static OnOffGW.onOff to 1; the window
        // reacts on its FixedUpdate.
        With<PlayerGMenu>("Ball").gameObject.SendMessage("OnTriggerEnter2D", With<BoxCollider2D>("Finish", "Finish"));
        Assert.Equal(1, OnOffGW.onOff);

        // The first step starts closing the window while the menu is still shown.
        window.FixedUpdate();
        Assert.False(anim.GetBool("OnOffWindows"));
        Assert.True(window.EverythingMenu.activeSelf);
        // The 1 counts that first step: after about 50 steps (1 s) the menu gives way to the level
        // list, the window reopens and onOff returns to 0.
        Assert.InRange(1 + StepsUntil(window.gameObject, () => !window.EverythingMenu.activeSelf), 50, 51);
        Assert.True(window.EverythingLvls.activeSelf);
        Assert.True(anim.GetBool("OnOffWindows"));
        Assert.Equal(0, OnOffGW.onOff);

        var levelsWindow = With<Animator>("GWlvls");
        levelsWindow.gameObject.AddComponent<OnGWlvls>();
        // The level list's window opens on its Start.
        levelsWindow.gameObject.SendMessage("Start");
        Assert.True(levelsWindow.GetBool("OnOffWindows"));
    }

    [Fact]
    public void LevelListUnlocksTheLevelsReachedAndLoadsThem()
    {
        // Level 1 finished once: level 2 opens.
        var (manager, levels, unlockedIcon) = LevelList(1);
        Assert.Equal(1, LvlManager.countUnlockedLvls);
        // Progress n unlocks levels 1 to n + 1: here 1 and 2.
        Assert.Equal(new[] { 1, 2 }, Unlocked(levels, unlockedIcon));
        for (int i = 1; i <= 20; i++)
        {
            typeof(LvlManager).GetMethod("lvl" + i).Invoke(manager, null);
            // Scene names are compared without regard to case here, but exactly for the pause menu
            // below.
            Assert.Equal("Lvl" + i, ActiveScene, StringComparer.OrdinalIgnoreCase);
        }
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(19, 20)]
    public void LevelOneIsAlwaysUnlockedAndLevelNAfterNMinusOneFinished(int progress, int lastUnlocked)
    {
        var (_, levels, unlockedIcon) = LevelList(progress);
        Assert.Equal(Enumerable.Range(1, lastUnlocked), Unlocked(levels, unlockedIcon));
    }

    [Fact]
    public void PauseMenuLoadsTheMenuOrReloadsALevel()
    {
        var menu = With<Menu>();
        menu.menuLvls();
        Assert.Equal("Menu", ActiveScene);
        for (int i = 1; i <= 20; i++)
        {
            typeof(Menu).GetMethod("reloadLvl" + i).Invoke(menu, null);
            Assert.Equal("Lvl" + i, ActiveScene);
        }
    }
}
