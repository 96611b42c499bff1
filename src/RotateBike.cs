using UnityEngine;
using System.Collections;

public class RotateBike : MonoBehaviour
{
    // Use this for initialization

    public bool diffCar;

    private bool goDown;
    private bool goUp;

    void Start ()
    {
		

    }


    // Update is called once per frame
    void Update ()
    {


        // The color change triggers the dip, once: the flag stays set until that dip has ended.
        if (ChangeColorRF.changeBikeColor && !goDown && !goUp) {


            diffCar = true;

        }

        if (diffCar) {

            diffCar = false;
            goDown = true;

            StartCoroutine (differentCar ());

        }

        // Turns about 1 + deltaTime degrees per frame, so roughly 61 degrees a second at 60 fps.
        transform.Rotate(transform.up * (Time.deltaTime + 1));
    }

    /// <summary>
    /// Dips 0.2 units for 0.25 s, restores the height, and clears the color flag after 0.5 s.
    /// </summary>
    IEnumerator differentCar ()
    {

        if (goDown) {

            transform.position = new Vector3 (transform.position.x, transform.position.y - 0.2f, transform.position.z);

        }

        yield return new WaitForSeconds (0.25f);
        goDown = false;
        goUp = true;

        if (goUp) {

            transform.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

        }

        yield return new WaitForSeconds (0.25f);
        goUp = false;

        ChangeColorRF.changeBikeColor = false;

    }

}
