using UnityEngine;

/// <summary>
/// Main menu. PLAY opens the area panel, an area button opens that area's level panel once the area
/// is unlocked, BACK steps back one panel. The panels shown follow the statics every frame, so the
/// menu opens where the player left it, and LEVELS_SELECT is the reward tier proverkaGRUZ pays.
/// </summary>
public class Menu : MonoBehaviour {
    RaycastHit hit;
    public GameObject PLAY;
    public GameObject BACK;
    public GameObject[] AREA;
    public GameObject MAIN;
    public GameObject AREAS;
    public GameObject[] LEVELS;
    public static int AREA_SELECT;
    public static int LEVELS_SELECT;
    public static int OPTIONS_SELECT;

    void Update () {
        if (Input.GetMouseButtonUp(0)) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit)) {
                if (hit.collider.gameObject == PLAY) {
                    AREA_SELECT = 1;
                }
                // Area 1 is always open; area n once the last level of area n-1 was won.
                for (int n = 1; n <= AREA.Length; n++) {
                    if (hit.collider.gameObject == AREA[n - 1] && (n == 1 || PlayerPrefs.GetInt("AREA" + n + "_LOCK", 1) == 0)) {
                        LEVELS_SELECT = n;
                    }
                }
                if (hit.collider.gameObject == BACK) {
                    if (LEVELS_SELECT != 0) {
                        LEVELS_SELECT = 0;
                    } else {
                        AREA_SELECT = 0;
                    }
                }
            }
        }
        MAIN.SetActive(AREA_SELECT == 0);
        AREAS.SetActive(AREA_SELECT == 1 && LEVELS_SELECT == 0);
        for (int n = 1; n <= LEVELS.Length; n++) {
            LEVELS[n - 1].SetActive(LEVELS_SELECT == n);
        }
    }
}
