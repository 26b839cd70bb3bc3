/*
 * Sets the Animator's OnOffWindows flag to true as soon as the object starts.
 */
using UnityEngine;

public class OnGWlvls : MonoBehaviour
{
    private Animator anim;
    private void Start()
    {
        anim = GetComponent<Animator>();
        anim.SetBool("OnOffWindows", true);
    }
}
