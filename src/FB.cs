/*
 * Opens a web page whenever a single new touch lands on this object's 2D collider.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
public class FB : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            Vector3 aTouchedPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

            Vector2 touchedPos2D = new Vector2(aTouchedPos.x, aTouchedPos.y);



            // OverlapPoint returns one collider at the touched world point, so the page opens only
            // when that collider is this object's own.
            if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchedPos2D))
            {


                Application.OpenURL("https://www.facebook.com/SampleStudioGames");

            }

        }
    }
}
