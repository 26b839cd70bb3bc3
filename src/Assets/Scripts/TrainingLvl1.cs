/*
 * Steps a tutorial overlay: Start shows tap1 and falseDown, Tap1 swaps them for arrow and falseUp,
 * and playGame hides only the arrow.
 */
using UnityEngine;

public class TrainingLvl1 : MonoBehaviour
{
    public GameObject tap1, arrow, falseUp, falseDown;

    public void Start()
    {
        tap1.SetActive(true);
        arrow.SetActive(false);
        falseUp.SetActive(false);
        falseDown.SetActive(true);
    }

    public void Tap1()
    {
        tap1.SetActive(false);
        arrow.SetActive(true);
        falseUp.SetActive(true);
        falseDown.SetActive(false);
    }

    public void playGame()
    {
        arrow.SetActive(false);
    }
}
