using UnityEngine;
using UnityEngine.UI;

public class Exit : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Called from a button; Application.Quit does nothing inside the editor.
    /// </summary>
    public void exitApp()
    {
        //Exit App
        Application.Quit();
    }


}
