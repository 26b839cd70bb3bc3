/*
 * Runs a two-step colour tutorial by switching hint objects on and off as buttons are tapped.
 * Start shows the first tap hint, enables both colour buttons and sets the four direction objects
 * to their opening pattern. tapWhite locks both buttons and shows the white arrow. tapRed unlocks
 * only the white button and shows the red arrow. The redWhite counter lets tapCollorsNOWhiteRed
 * act differently on its first call and on later calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrainingLvl2 : MonoBehaviour
{
    public GameObject ArrowWhite;
    public GameObject ArrowRed;
    public GameObject ArrowPlay;
    public GameObject tap1;
    public GameObject tap2;
    public GameObject whiteCollor;
    public GameObject redCollor;
    public GameObject FalseUp;
    public GameObject FalseDown;
    public GameObject FalseLeft;
    public GameObject FalseRight;
    /// <summary>
    /// Progress flag that is 0 after Start and becomes 1 on the first tapCollorsNOWhiteRed call;
    /// only Start sets it back to 0.
    /// </summary>
    int redWhite;

    public void Start()
    {
        redWhite = 0;
        whiteCollor.GetComponent<Button>().interactable = true;
        redCollor.GetComponent<Button>().interactable = true;
        ArrowPlay.SetActive(false);
        ArrowWhite.SetActive(false);
        ArrowRed.SetActive(false);
        tap1.SetActive(true);
        tap2.SetActive(false);
        FalseDown.SetActive(true);
        FalseLeft.SetActive(true);
        FalseRight.SetActive(false);
        FalseUp.SetActive(false);
    }

    public void tapWhite() {
        whiteCollor.GetComponent<Button>().interactable = false;
        redCollor.GetComponent<Button>().interactable = false;
        tap1.SetActive(false);
        ArrowWhite.SetActive(true);
        FalseDown.SetActive(false);
        FalseUp.SetActive(true);
        FalseLeft.SetActive(true);
        FalseRight.SetActive(true);
    }

    public void tapCollorsNOWhiteRed() {
        // This check runs before the 0 branch, so the first call, which sets the flag to 1, does
        // not also hide the red arrow.
        if (redWhite == 1) {
            ArrowRed.SetActive(false);
        }

        if(redWhite == 0){
            ArrowWhite.SetActive(false);
            ArrowPlay.SetActive(true);
            redWhite = 1;
        }
    }

    public void playGames() {
        ArrowPlay.SetActive(false);
    }

    public void tapRed() {
        whiteCollor.GetComponent<Button>().interactable = true;
        // Only the red button stays locked here, while white becomes tappable again.
        redCollor.GetComponent<Button>().interactable = false;
        tap2.SetActive(false);
        ArrowRed.SetActive(true);
        FalseDown.SetActive(false);
        FalseUp.SetActive(true);
        FalseLeft.SetActive(true);
        FalseRight.SetActive(true);
    }
    
}
