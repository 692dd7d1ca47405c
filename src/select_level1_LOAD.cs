/*
 * Drives one level button on the select screen. Start picks the unlocked or locked sprite from the
 * saved money and the per-level AREA1_LEVELn keys. Update starts loading when the button is tapped
 * while showing unlock_texture, so the sprite itself acts as the gate. While loading is pending,
 * OnGUI covers the screen with an empty Box drawn in the main skin.
 */
using UnityEngine;

public class select_level1_LOAD : MonoBehaviour {

    RaycastHit hit;
    public AudioClip Engine_sound;
    public int AREA_NAME;
    public int LEVEL_NAME;
    public Sprite unlock_texture;
    public Sprite lock_texture;
    public GameObject SPRITES;
    public GameObject unlock2_icon;
    public GameObject unlock3_icon;
    public GameObject unlock4_icon;
    public GameObject unlock5_icon;
    public GameObject unlock6_icon;
    public GUISkin main;

    int LOADING;
    float Timer;

    void OnGUI(){
        if(LOADING == 1){
            GUI.skin = main;
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", "Box");
        }

    }

    /// <summary>
    /// Start runs once per scene load, so the unlock state reflects the money saved when the select
    /// screen opens.
    /// </summary>
    void Start () {
        // Level 1 has no condition and always gets the unlocked sprite.
        if (LEVEL_NAME == 1)
        {
            SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
        }
        // Levels 2 to 6 unlock when saved money exceeds a threshold of 199, 399, 599, 799 or 999;
        // unlocking writes AREA1_LEVELn = 0 and returns. Below the threshold the saved key
        // decides. Example: with 450 money, levels 2 and 3 unlock but level 4 does not.
        if (LEVEL_NAME == 2)
        {
            if (PlayerPrefs.GetInt("Money") > 199)
            {
                unlock2_icon.SetActive(false);
                SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
                PlayerPrefs.SetInt("AREA1_LEVEL2", 0);
                return;
            }
            // For levels 2 and 3 only a key of 1 changes anything, and any other value leaves
            // SPRITES and the icon unchanged. Levels 4 to 6 also treat 0 as unlocked.
            if (PlayerPrefs.GetInt("AREA1_LEVEL2") == 1)
            {
                unlock2_icon.SetActive(true);
                SPRITES.GetComponent<SpriteRenderer>().sprite = lock_texture;
            }
        }
        if (LEVEL_NAME == 3)
        {
            if (PlayerPrefs.GetInt("Money") > 399)
            {
                unlock3_icon.SetActive(false);
                SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
                PlayerPrefs.SetInt("AREA1_LEVEL3", 0);
                return;
            }
            if (PlayerPrefs.GetInt("AREA1_LEVEL3") == 1)
            {
                unlock3_icon.SetActive(true);
                SPRITES.GetComponent<SpriteRenderer>().sprite = lock_texture;
            }
        }
        if (LEVEL_NAME == 4)
        {
            if (PlayerPrefs.GetInt("Money") > 599)
            {
                unlock4_icon.SetActive(false);
                SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
                PlayerPrefs.SetInt("AREA1_LEVEL4", 0);
                return;
            }
            if (PlayerPrefs.GetInt("AREA1_LEVEL4") == 1)
            {
                unlock4_icon.SetActive(true);
                SPRITES.GetComponent<SpriteRenderer>().sprite = lock_texture;
            }
            // A key of 0 written by an earlier unlock keeps the level open even if money later
            // drops below 600. PlayerPrefs.GetInt returns 0 for a missing key, so a key never
            // saved also shows levels 4 to 6 as unlocked.
            if (PlayerPrefs.GetInt("AREA1_LEVEL4") == 0)
            {
                unlock4_icon.SetActive(false);
                SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
            }
        }
        if (LEVEL_NAME == 5)
        {
            if (PlayerPrefs.GetInt("Money") > 799)
            {
                unlock5_icon.SetActive(false);
                SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
                PlayerPrefs.SetInt("AREA1_LEVEL5", 0);
                return;
            }
            if (PlayerPrefs.GetInt("AREA1_LEVEL5") == 1)
            {
                unlock5_icon.SetActive(true);
                SPRITES.GetComponent<SpriteRenderer>().sprite = lock_texture;
            }
            if (PlayerPrefs.GetInt("AREA1_LEVEL5") == 0)
            {
                unlock5_icon.SetActive(false);
                SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
            }
        }
        if (LEVEL_NAME == 6)
        {
            if (PlayerPrefs.GetInt("Money") > 999)
            {
                unlock6_icon.SetActive(false);
                SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
                PlayerPrefs.SetInt("AREA1_LEVEL6", 0);
                return;
            }
            if (PlayerPrefs.GetInt("AREA1_LEVEL6") == 1)
            {
                unlock6_icon.SetActive(true);
                SPRITES.GetComponent<SpriteRenderer>().sprite = lock_texture;
            }
            if (PlayerPrefs.GetInt("AREA1_LEVEL6") == 0)
            {
                unlock6_icon.SetActive(false);
                SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
            }
        }
    }
	
	void Update () {
        // After a tap the loading box shows for 1.2 s while the engine sound plays, then the level
        // loads. LEVEL_NAME is used as the build index: button n loads scene n.
        if (LOADING == 1) {
            Timer += Time.deltaTime;
            if (Timer > 1.2f) Application.LoadLevel(LEVEL_NAME);
        }
        // The tap must hit this object's own collider. Physics.Raycast reports the nearest hit, so
        // any other collider in front of the button blocks the tap.
        if (Input.GetMouseButtonUp(0) && SPRITES.GetComponent<SpriteRenderer>().sprite == unlock_texture) {
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit)) {
                    if (hit.collider.gameObject == gameObject) {
                        AudioSource.PlayClipAtPoint(Engine_sound, new Vector3(0.0f, 1.0f, -10.0f));
                        LOADING = 1;
                    }
                }
            }
        }
    }
}
