/*
 * Judges one level run from this object's position. On every 15th frame it fails the run if Truck
 * is more than 6 units away while CarControllerV2.Speed exceeds 0.1, and it wins the run when END
 * is within 6 units and Speed is below 1. Start resets FAILED, WINNED, CARGO_LOST and
 * LEVEL_COMPLETE, which the camera scripts read. A win sets SEASON_OPEN, MONEY_ADD and MONEY_HOW
 * for the SEASON_OPEN and Money_ADDS windows. Taps on the result buttons reload this level or load
 * the "Menu" scene.
 */
using UnityEngine;

public class proverkaGRUZ : MonoBehaviour {

    private float dist;
    public Transform Truck;
    public Transform END;
    public int Current_Level;
    public static int FAILED;
    public static int WINNED;
    public static int CARGO_LOST=0;
	public static int LEVEL_COMPLETE=0;
    /// <summary>
    /// SEASON_OPEN, MONEY_ADD and MONEY_HOW are not reset in Start, so as statics they carry into
    /// the next loaded scene for the windows that read them.
    /// </summary>
    public static int SEASON_OPEN;
    public static int MONEY_ADD;
    public static int MONEY_HOW;
    /// <summary>
    /// Seconds since this object started. The failure test needs more than 2 s, so a truck that
    /// begins more than 6 units away is not failed at once.
    /// </summary>
    float Timer;
	RaycastHit hit;

    public GameObject cargolost_img;
    public GameObject cargolost_retry;
    public GameObject cargolost_menu;
	public GameObject COMPLETE_IMG;
	public GameObject COMPLETE_OK;
    public GameObject TRUECKMESH;
    public GameObject MOBILEGUI;
    public string NEXT_NAME_LEVEL;

    
	// Use this for initialization
	void Start () {
        FAILED = 0;
        WINNED = 0;
        CARGO_LOST = 0;
        LEVEL_COMPLETE = 0;
        cargolost_img.GetComponent<Renderer>().enabled = false;
        cargolost_retry.SetActive(false);
        cargolost_menu.SetActive(false);
        cargolost_retry.GetComponent<Renderer>().enabled = false;
        cargolost_menu.GetComponent<Renderer>().enabled = false;
    }
	
	// Update is called once per frame
	void Update () {
      if(LEVEL_COMPLETE == 1 && Input.GetMouseButtonUp(0)){
		  Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	      if (Physics.Raycast(ray, out hit)) {
	    	  if (hit.collider.gameObject == COMPLETE_OK) {
			       Application.LoadLevel("Menu");
	    	  }
	      }	    	      
      }

        // The two CARGO_LOST blocks set the lost-cargo image and buttons to match the flag on
        // every frame, so setting CARGO_LOST is enough to show or hide them.
        if (CARGO_LOST == 0) {
            cargolost_img.GetComponent<Renderer>().enabled = false;
            cargolost_retry.SetActive(false);
            cargolost_menu.SetActive(false);
            cargolost_retry.GetComponent<Renderer>().enabled = false;
            cargolost_menu.GetComponent<Renderer>().enabled = false;
        }

        if (CARGO_LOST == 1)
        {
            cargolost_img.GetComponent<Renderer>().enabled = true;
            cargolost_retry.SetActive(true);
            cargolost_menu.SetActive(true);
            cargolost_retry.GetComponent<Renderer>().enabled = true;
            cargolost_menu.GetComponent<Renderer>().enabled = true;
            // Holding Speed at 0 while cargo is lost keeps the Speed > 0.1 failure test below from
            // firing again.
            CarControllerV2.Speed = 0;
            // Menu and retry each raycast on their own. CARGO_LOST is cleared before loading so
            // the flag is 0 in the scene that follows.
            if (Input.GetMouseButtonUp(0)) {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit)) {
                  if (hit.collider.gameObject == cargolost_menu) {
                  CARGO_LOST = 0;
                       Application.LoadLevel("Menu");
                  }
                }

            }
            if (Input.GetMouseButtonUp(0)) {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit)) {
                  if (hit.collider.gameObject == cargolost_retry) {
                  CARGO_LOST = 0;
                       Application.LoadLevel(Application.loadedLevel);
                  }
                }

            }

        }
		Timer += Time.deltaTime;
        
        // The checks run only on every 15th frame, while Timer grows every frame, so a fail or win
        // can be noticed up to 14 frames late.
        if (Time.frameCount % 15 == 0) {
              if (Truck) {
                 float truckDist = Vector3.Distance(Truck.position, transform.position);
					// Example: Truck 7 units away, Timer at 3 s and Speed at 0.5 fails the run.
					// The same distance at Speed 0 does not, so a stopped truck is never failed
					// here.
					if (truckDist > 6.0f & Timer > 2.0f & CarControllerV2.Speed > 0.1f) {
                        FAILED = 1;
                        CARGO_LOST = 1;
                    MOBILEGUI.SetActive(false);
                    TRUECKMESH.SetActive(false);
                    cargolost_img.GetComponent<Renderer>().enabled = true;
                 }
             }
             if (END) {
                 float endDist = Vector3.Distance(END.position, transform.position);
			// A win needs to be within 6 units of END with Speed below 1 and the cargo not lost. The
			// LEVEL_COMPLETE guard makes the win and its payout happen once, because later checks see 1.
			if (endDist < 6.0f & CarControllerV2.Speed < 1 & LEVEL_COMPLETE == 0 & FAILED == 0) {
                        WINNED = 1;
                    MOBILEGUI.SetActive(false);
                    TRUECKMESH.SetActive(false);
						COMPLETE_IMG.SetActive(true);
						COMPLETE_IMG.GetComponent<AudioSource>().enabled = true;
						LEVEL_COMPLETE = 1;
                        CARGO_LOST = 0;

                        // Winning the scene with build index 6, 12, 18, 24 or 30 sets the next
                        // AREAn_LOCK key to 0, AREA2 after 6 through AREA6 after 30. It also sets
                        // SEASON_OPEN so the season window shows.
                        if (Application.loadedLevel == 6)
                        {
                            PlayerPrefs.SetInt("AREA2_LOCK",0);
                            SEASON_OPEN = 1;
                        }
                    if (Application.loadedLevel == 12)
                    {
                        SEASON_OPEN = 1;
                        PlayerPrefs.SetInt("AREA3_LOCK", 0);
                    }
                    if (Application.loadedLevel == 18)
                    {
                        SEASON_OPEN = 1;
                        PlayerPrefs.SetInt("AREA4_LOCK", 0);
                    }
                    if (Application.loadedLevel == 24)
                    {
                        SEASON_OPEN = 1;
                        PlayerPrefs.SetInt("AREA5_LOCK", 0);
                    }
                    if (Application.loadedLevel == 30)
                    {
                        SEASON_OPEN = 1;
                        PlayerPrefs.SetInt("AREA6_LOCK", 0);
                    }

                        // The payout range follows Menu.LEVELS_SELECT, and integer Random.Range
                        // excludes its upper bound, so level 1 pays 100 to 199 and level 6 pays
                        // 2000 to 2999. The amount is added to the saved Money and passed to
                        // Money_ADDS through MONEY_HOW. Any other LEVELS_SELECT value pays nothing
                        // and leaves MONEY_ADD unchanged.
                        if (Menu.LEVELS_SELECT == 1)
                        {
                            int addmoney = UnityEngine.Random.Range(100, 200);
                            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + addmoney);
                            MONEY_ADD = 1;
                            MONEY_HOW = addmoney;
                        }
                        if (Menu.LEVELS_SELECT == 2)
                        {
                            int addmoney = UnityEngine.Random.Range(200, 300);
                            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + addmoney);
                            MONEY_ADD = 1;
                            MONEY_HOW = addmoney;
                        }
                        if (Menu.LEVELS_SELECT == 3)
                        {
                            int addmoney = UnityEngine.Random.Range(400, 600);
                            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + addmoney);
                            MONEY_ADD = 1;
                            MONEY_HOW = addmoney;
                        }
                        if (Menu.LEVELS_SELECT == 4)
                        {
                            int addmoney = UnityEngine.Random.Range(700, 800);
                            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + addmoney);
                            MONEY_ADD = 1;
                            MONEY_HOW = addmoney;
                        }
                        if (Menu.LEVELS_SELECT == 5)
                        {
                            int addmoney = UnityEngine.Random.Range(1200, 1500);
                            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + addmoney);
                            MONEY_ADD = 1;
                            MONEY_HOW = addmoney;
                        }
                        if (Menu.LEVELS_SELECT == 6)
                        {
                            int addmoney = UnityEngine.Random.Range(2000, 3000);
                            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + addmoney);
                            MONEY_ADD = 1;
                            MONEY_HOW = addmoney;
                        }
                    }
                }
        }
    }
}
