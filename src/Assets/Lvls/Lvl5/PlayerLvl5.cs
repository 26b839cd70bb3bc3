/*
 * Ends level 5 on reaching a "Finish" trigger. The first clear is saved under "OCL5" and counted
 * toward unlocked levels, then FixedUpdate closes the window animation and loads "Lvl6".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerLvl5 : MonoBehaviour
{
    int openCloseLvl;

    float timerLoadScene;

    bool loadScene;

    public GameObject onGWlvls;

    public void Start()
    {
        // GetInt returns 0 for a key never written, so a fresh save sees this level as not yet
        // cleared.
        LvlManager.countUnlockedLvls = PlayerPrefs.GetInt("LvlsManger");
        openCloseLvl = PlayerPrefs.GetInt("OCL5");
    }

    public void FixedUpdate()
    {
        if (loadScene == true) {
            // Counting 0.02 per physics step, the window closes near 1 s and "Lvl6" loads near 3 s
            // with the default fixed step.
            timerLoadScene += 0.02f;

            if (timerLoadScene >= 1) {
                onGWlvls.GetComponent<Animator>().SetBool("OnOffWindows", false);
            }
                

            if (timerLoadScene >= 3) {
                SceneManager.LoadScene("Lvl6");
            }
        }
    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (openCloseLvl == 0) {
            if (collision.gameObject.tag == "Finish") {
                openCloseLvl = 1;
                PlayerPrefs.SetInt("OCL5", openCloseLvl);
                LvlManager.countUnlockedLvls++;
                PlayerPrefs.SetInt("LvlsManger", LvlManager.countUnlockedLvls);
                loadScene = true;
            }
        }

        if (openCloseLvl == 1) {
            if (collision.gameObject.tag == "Finish") {
                loadScene = true;
            }
        }
    }
}
