using UnityEngine;

public class DestroyerScript : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        Vector2 p = Camera.main.WorldToScreenPoint(transform.position);

        // Only x is checked, so leaving vertically never destroys the object.
        if (p.x > Screen.width || p.x < 0)
        {
            Destroy(gameObject);
        }
    }
}
