using UnityEngine;
using UnityEngine.UI;

public class SetMat : MonoBehaviour
{
    public Material background;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
