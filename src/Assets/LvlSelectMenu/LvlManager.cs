/*
 * Drives the level select screen. On Start it reads the saved count of cleared levels, then turns
 * on the icon and button of every level that count reaches. Its twenty public methods each load
 * one level scene by name for the buttons to call. countUnlockedLvls is static, and the level
 * player scripts read it, add one and write it back to the same LvlsManger key. That is how
 * clearing a level changes what this screen unlocks the next time it starts.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LvlManager : MonoBehaviour
{
    /// <summary>
    /// Number of levels cleared so far, shared across scenes; level k opens once this is at least k
    /// minus one.
    /// </summary>
    public static int countUnlockedLvls;
    /// <summary>
    /// Set in the inspector; unlockedIcon is swapped onto each level button that opens.
    /// </summary>
    [SerializeField] private Sprite unlockedIcon;//замочки
    [SerializeField] private Sprite lockedIcon;
    /// <summary>
    /// Buttons for levels 1 to 20 in order; Start reads an Image and a Button component from each
    /// one it opens.
    /// </summary>
    public GameObject unlockedLvl1;
    public GameObject unlockedLvl2;
    public GameObject unlockedLvl3;
    public GameObject unlockedLvl4;
    public GameObject unlockedLvl5;
    public GameObject unlockedLvl6;
    public GameObject unlockedLvl7;
    public GameObject unlockedLvl8;
    public GameObject unlockedLvl9;
    public GameObject unlockedLvl10;
    public GameObject unlockedLvl11;
    public GameObject unlockedLvl12;
    public GameObject unlockedLvl13;
    public GameObject unlockedLvl14;
    public GameObject unlockedLvl15;
    public GameObject unlockedLvl16;
    public GameObject unlockedLvl17;
    public GameObject unlockedLvl18;
    public GameObject unlockedLvl19;
    public GameObject unlockedLvl20;
    public void Start()
    {
        // PlayerPrefs returns 0 for a key that was never saved, so a new player starts with a
        // count of 0.
        countUnlockedLvls = PlayerPrefs.GetInt("LvlsManger");

        //замочки Lvl
        if (countUnlockedLvls >= 0)
        {
            // Level 1 needs only a count of 0, so it opens even on a fresh save.
            unlockedLvl1.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl1.GetComponent<Button>().interactable = true;
        }
        // These checks are independent, not else-if: a count of 3 passes this one and the next two
        // as well, opening levels 1 to 4, while buttons past the count keep the state the scene
        // gives them.
        if (countUnlockedLvls >= 1)
        {
            unlockedLvl2.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl2.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 2)
        {
            unlockedLvl3.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl3.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 3)
        {
            unlockedLvl4.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl4.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 4)
        {
            unlockedLvl5.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl5.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 5)
        {
            unlockedLvl6.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl6.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 6)
        {
            unlockedLvl7.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl7.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 7)
        {
            unlockedLvl8.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl8.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 8)
        {
            unlockedLvl9.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl9.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 9)
        {
            // Level 10 opens at a count of 9; the threshold is always one below the level number.
            unlockedLvl10.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl10.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 10)
        {
            unlockedLvl11.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl11.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 11)
        {
            unlockedLvl12.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl12.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 12)
        {
            unlockedLvl13.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl13.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 13)
        {
            unlockedLvl14.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl14.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 14)
        {
            unlockedLvl15.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl15.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 15)
        {
            unlockedLvl16.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl16.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 16)
        {
            unlockedLvl17.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl17.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 17)
        {
            unlockedLvl18.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl18.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 18)
        {
            unlockedLvl19.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl19.GetComponent<Button>().interactable = true;
        }
        if (countUnlockedLvls >= 19)
        {
            // A count of 19 or more opens all twenty buttons; higher counts open nothing further.
            unlockedLvl20.GetComponent<Image>().sprite = unlockedIcon;
            unlockedLvl20.GetComponent<Button>().interactable = true;
        }
    }

    //загрузка лвл 
    
    public void lvl1()
    {
        // Each loader takes its scene by name, so that name must match a scene added to the build
        // settings; they are public so button click events can call them.
        SceneManager.LoadScene("lvl1");
    }
    public void lvl2()
    {
        SceneManager.LoadScene("lvl2");
    }
    public void lvl3()
    {
        SceneManager.LoadScene("lvl3");
    }
    public void lvl4()
    {
        SceneManager.LoadScene("lvl4");
    }
    public void lvl5()
    {
        SceneManager.LoadScene("lvl5");
    }
    public void lvl6()
    {
        SceneManager.LoadScene("lvl6");
    }
    public void lvl7()
    {
        SceneManager.LoadScene("lvl7");
    }
    public void lvl8()
    {
        SceneManager.LoadScene("lvl8");
    }
    public void lvl9()
    {
        SceneManager.LoadScene("lvl9");
    }
    public void lvl10()
    {
        SceneManager.LoadScene("lvl10");
    }
    public void lvl11()
    {
        SceneManager.LoadScene("lvl11");
    }
    public void lvl12()
    {
        SceneManager.LoadScene("lvl12");
    }
    public void lvl13()
    {
        SceneManager.LoadScene("lvl13");
    }
    public void lvl14()
    {
        SceneManager.LoadScene("lvl14");
    }
    public void lvl15()
    {
        SceneManager.LoadScene("lvl15");
    }
    public void lvl16()
    {
        SceneManager.LoadScene("lvl16");
    }
    public void lvl17()
    {
        SceneManager.LoadScene("lvl17");
    }
    public void lvl18()
    {
        SceneManager.LoadScene("lvl18");
    }
    public void lvl19()
    {
        SceneManager.LoadScene("lvl19");
    }
    public void lvl20()
    {
        SceneManager.LoadScene("lvl20");
    }

}
