/*
 * Switches between two cameras with tappable buttons and publishes the active view in the static
 * VIEW: 1 for camera1, 2 for camera2. back_cam is toggled together with the pair, so it follows
 * camera2. Any fail, win, lost-cargo, complete or pause state forces camera1 and VIEW 1 on every
 * frame, and taps are ignored after a fail or a win.
 */
using UnityEngine;

public class SmenaKamera : MonoBehaviour {
    RaycastHit hits;
    public AudioClip Click;

    public Camera camera1;
    public Camera camera2;
    public Camera back_cam;

    public Transform Cameras;
    public GameObject BUTTON_1;
    public GameObject BUTTON_2;

    public static int VIEW;


    // Use this for initialization
    void Start () {
        VIEW = 1;
        back_cam.enabled = false;
        camera1.enabled = true;
        camera2.enabled = false;
    }

    // Update is called once per frame
    void Update () {
        // This runs before the tap checks, so on a frame where an end or pause flag is set,
        // camera1 is active before any tap is tested.
        if(proverkaGRUZ.FAILED == 1 || proverkaGRUZ.WINNED == 1 || proverkaGRUZ.CARGO_LOST == 1 || proverkaGRUZ.LEVEL_COMPLETE == 1 || HomeButton.PAUSE == 1){
            camera1.enabled = true;
            camera2.enabled = false;
            back_cam.enabled = false;
            VIEW = 1;
        }
        // Each branch raycasts through the camera that is currently enabled, because that camera's
        // view holds its button; BUTTON_2 is only tested from camera2 and BUTTON_1 only from
        // camera1.
        if (Input.GetMouseButtonUp(0) &  !camera1.enabled & camera2.enabled & proverkaGRUZ.FAILED == 0 & proverkaGRUZ.WINNED == 0) {
            Ray ray = camera2.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hits)) {
                if (hits.collider.gameObject == BUTTON_2) {
                    AudioSource.PlayClipAtPoint(Click, camera1.transform.position);
                    camera2.enabled = !camera2.enabled;
                    camera1.enabled = !camera1.enabled;
                    back_cam.enabled = !back_cam.enabled;
                    if (!camera2.enabled) { VIEW = 1; }
                    if (camera2.enabled) { VIEW = 2;}
                    // Returning here keeps the camera1 block below from seeing camera1 just
                    // enabled and switching straight back on the same mouse release.
                    return;
                }
            }
        }
        if (Input.GetMouseButtonUp(0) & camera1.enabled & !camera2.enabled & proverkaGRUZ.FAILED == 0 & proverkaGRUZ.WINNED == 0)
        {
            Ray ray = camera1.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hits))
            {
                if (hits.collider.gameObject == BUTTON_1)
                {
                    AudioSource.PlayClipAtPoint(Click, camera1.transform.position);
                    camera2.enabled = !camera2.enabled;
                    camera1.enabled = !camera1.enabled;
                    back_cam.enabled = !back_cam.enabled;
                    if (!camera2.enabled) { VIEW = 1; }
                    if (camera2.enabled) { VIEW = 2; }
                }
            }
        }
    }
}
