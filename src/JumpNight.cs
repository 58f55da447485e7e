/*
 * Night-scene copy of the fox jump control, using the night animation states. A touch on this
 * object sets a flag, FixedUpdate turns the flag into an upward force and clears grounded, and
 * Update pushes the fox down while it is airborne.
 */
using UnityEngine;

public class JumpNight : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        animator = fox.GetComponent<Animator>();
        foxbody = fox.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame

    public GameObject fox;
    private Animator animator;
    private Rigidbody2D foxbody;
    public bool grounded = true;

    public float jumpPower = 0.001f;
    private bool hasJumped;
    void Update()
    {



        if (Input.touchCount == 1)
        {
            Vector3 aTouchedPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

            Vector2 touchedPos2D = new Vector2(aTouchedPos.x, aTouchedPos.y);



            // Only a touch whose world point hits this object's collider counts, and any touch
            // phase passes.
            if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchedPos2D))
            {


                // Requiring the nightrun state and grounded stops a held touch from jumping again.
                if (animator.GetCurrentAnimatorStateInfo(0).IsName("nightrun") && grounded)
                {
                    animator.Play("nightjump");
                    // The flag hands the jump to FixedUpdate, which applies the force in a physics
                    // step.
                    hasJumped = true;
                }

            }

        }


        if (!grounded)
        {
            // At y = -1.75 or above while not grounded, each frame adds a downward force equal to
            // jumpPower and plays nightrun.
            if (fox.transform.position.y >= -1.75f)
            {

                foxbody.AddForce(transform.up * -jumpPower);
                animator.Play("nightrun");


            }
        }

    }
    private void FixedUpdate()
    {
        if (hasJumped)
        {
            foxbody.AddForce(transform.up * jumpPower);
            grounded = false;
            hasJumped = false;
        }
    }
}
