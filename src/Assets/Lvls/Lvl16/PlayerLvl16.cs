/*
 * Ends this level. Any Finish trigger starts a timed close of the transition window, followed by
 * loading Lvl17. The first trigger while OCL16 is 0 also saves OCL16 as 1 and adds one to the
 * saved unlocked count, so replays never raise the count again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerLvl16 : MonoBehaviour
{
    private int openCloseLvl;
    private float timerLoadScene;
    private bool loadScene;
    public GameObject onGWlvls;
    public void Start()
    {
        LvlManager.countUnlockedLvls = PlayerPrefs.GetInt("LvlsManger");
        openCloseLvl = PlayerPrefs.GetInt("OCL16");
    }
    public void FixedUpdate()
    {
        if (loadScene)
        {
            // Grows by 0.02 each physics step, so the window starts closing near step 50 and Lvl17
            // loads near step 150.
            timerLoadScene += 0.02f;
            if (timerLoadScene >= 1f)
            {
                onGWlvls.GetComponent<Animator>().SetBool("OnOffWindows", false);
            }
            if (timerLoadScene >= 3f)
            {
                SceneManager.LoadScene("Lvl17");
            }
        }

    }
    public void OnTriggerEnter2D(Collider2D collision)
    {

        if (openCloseLvl == 0 && collision.gameObject.tag == "Finish")
        {
            openCloseLvl = 1;
            PlayerPrefs.SetInt("OCL16", openCloseLvl);
            LvlManager.countUnlockedLvls++;//my lvl++;
            PlayerPrefs.SetInt("LvlsManger", LvlManager.countUnlockedLvls);
            loadScene = true;
        }
        if (openCloseLvl == 1 && collision.gameObject.tag == "Finish")
        {
            loadScene = true;
        }
    }
}
