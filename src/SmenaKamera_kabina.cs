/*
 * Toggles between two cameras with tappable buttons and forces camera1 whenever
 * proverkaGRUZ.CARGO_LOST is 1. On every 15th frame it also hides this object's renderer while
 * CarChange.selectScreen is set and shows it otherwise.
 */
using UnityEngine;

public class SmenaKamera_kabina : MonoBehaviour {
    RaycastHit hits;
    public AudioClip Click;

    public Camera camera1;
    public Camera camera2;

    public Transform Cameras;
    public GameObject BUTTON_1;
    public GameObject BUTTON_2;


    // Use this for initialization
    void Start () {

        camera1.enabled = true;
        camera2.enabled = false;
    }

    // Update is called once per frame
    void Update () {

        if(proverkaGRUZ.CARGO_LOST == 1){
            camera1.enabled = true;
            camera2.enabled = false;
        }

        // Polling every 15 frames means the renderer can lag the selectScreen flag by up to 14
        // frames.
        if (Time.frameCount % 15 == 0)
        {
            if (CarChange.selectScreen) { GetComponent<Renderer>().enabled = false; }
            if (!CarChange.selectScreen) { GetComponent<Renderer>().enabled = true; }
        }

        // Both buttons flip the two cameras together, so the cameras stay in opposite states as
        // Start set them: exactly one is enabled after any tap.
        if (Input.GetMouseButtonUp(0) &  !camera1.enabled & camera2.enabled) {
            Ray ray = camera2.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hits)) {
                if (hits.collider.gameObject == BUTTON_2) {
                    AudioSource.PlayClipAtPoint(Click, camera1.transform.position);
                    camera2.enabled = !camera2.enabled;
                    camera1.enabled = !camera1.enabled;
                    // Without this return, the camera1 block below would see the swap and toggle
                    // back within the same frame.
                    return;
                }
            }
        }
        if (Input.GetMouseButtonUp(0) & camera1.enabled & !camera2.enabled)
        {
            Ray ray = camera1.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hits))
            {
                if (hits.collider.gameObject == BUTTON_1)
                {
                    AudioSource.PlayClipAtPoint(Click, camera1.transform.position);
                    camera2.enabled = !camera2.enabled;
                    camera1.enabled = !camera1.enabled;
                }
            }
        }
    }
}
