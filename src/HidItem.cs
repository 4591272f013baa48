/*
 * Hides Michi once DestroyIt is exactly 2, checked every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class HidItem : MonoBehaviour

{
    public GameObject Michi;
    public int DestroyIt;
    // Use this for initialization
    void Start()
    {

    }

    void Update()
    {
        if (DestroyIt == 2)
        {
            Michi.SetActive(false);
        }
    }

}
