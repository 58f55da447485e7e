using UnityEngine;
using UnityEngine.SceneManagement;
public class MainGame : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void mainGameLaunch()
    {

        // Loads the scene at build index 1 in the build settings.
        Application.LoadLevel(1);




    }

}
