/*
 * Loads scenes by name: menuLvls goes to "Menu" and each reloadLvlN loads "LvlN" for N from 1 to
 * 20, so one method both restarts its level and opens it from elsewhere.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    /// <summary>
    /// Every method is public, parameterless and returns void, so each can be bound to a UI Button
    /// click event in the Inspector.
    /// </summary>
    public void menuLvls()
    {
        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// Loading by name needs the scene to be added to the build settings. A name that is not there
    /// does not load.
    /// </summary>
    public void reloadLvl1()
    {
        SceneManager.LoadScene("Lvl1");
    }

    public void reloadLvl2()
    {
        SceneManager.LoadScene("Lvl2");
    }

    public void reloadLvl3()
    {
        SceneManager.LoadScene("Lvl3");
    }

    public void reloadLvl4()
    {
        SceneManager.LoadScene("Lvl4");
    }

    public void reloadLvl5()
    {
        SceneManager.LoadScene("Lvl5");
    }

    public void reloadLvl6()
    {
        SceneManager.LoadScene("Lvl6");
    }

    public void reloadLvl7()
    {
        SceneManager.LoadScene("Lvl7");
    }

    public void reloadLvl8()
    {
        SceneManager.LoadScene("Lvl8");
    }

    public void reloadLvl9()
    {
        SceneManager.LoadScene("Lvl9");
    }

    public void reloadLvl10()
    {
        SceneManager.LoadScene("Lvl10");
    }

    public void reloadLvl11()
    {
        SceneManager.LoadScene("Lvl11");
    }

    public void reloadLvl12()
    {
        SceneManager.LoadScene("Lvl12");
    }

    public void reloadLvl13()
    {
        SceneManager.LoadScene("Lvl13");
    }

    public void reloadLvl14()
    {
        SceneManager.LoadScene("Lvl14");
    }

    public void reloadLvl15()
    {
        SceneManager.LoadScene("Lvl15");
    }

    public void reloadLvl16()
    {
        SceneManager.LoadScene("Lvl16");
    }

    public void reloadLvl17()
    {
        SceneManager.LoadScene("Lvl17");
    }

    public void reloadLvl18()
    {
        SceneManager.LoadScene("Lvl18");
    }

    public void reloadLvl19()
    {
        SceneManager.LoadScene("Lvl19");
    }

    /// <summary>
    /// Level 20 is the highest here; finishing it in PlayerLvl20 goes back to "Menu" rather than to
    /// a next level.
    /// </summary>
    public void reloadLvl20()
    {
        SceneManager.LoadScene("Lvl20");
    }
}
