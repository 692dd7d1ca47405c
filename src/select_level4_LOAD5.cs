/*
 * Drives one level-select tile. Start picks the unlocked or locked sprite from LEVEL_NAME, saved
 * Money and an AREA6_LEVELn flag; Update accepts a tap only while the unlocked sprite shows. A tap
 * that raycasts onto this object plays the engine clip and sets LOADING, so OnGUI covers the
 * screen and the level loads 1.2 s later.
 */
using UnityEngine;

public class select_level4_LOAD5 : MonoBehaviour {

	public AudioClip Engine_sound;

	private RaycastHit hit;

	public int AREA_NAME ;
	/// <summary>
	/// Used both to pick the branch in Start (31 to 36) and as the scene build index passed to
	/// Application.LoadLevel.
	/// </summary>
	public int LEVEL_NAME ;
	public Sprite unlock_texture ;
	public Sprite lock_texture ;
	
	public GameObject SPRITES ;
	
	public GameObject unlock2_icon ;
	public GameObject unlock3_icon ;
	public GameObject unlock4_icon ;
	public GameObject unlock5_icon ;
	public GameObject unlock6_icon ;

	public GUISkin main ;
	/// <summary>
	/// 0 until a valid tap, then 1; nothing in this class sets it back.
	/// </summary>
	private int LOADING ;
	float Timer ;


	void OnGUI (){
		// A screen-sized box in the main skin's Box style hides the menu while loading.
		if (LOADING == 1){ 
			GUI.skin = main ;
			GUI.Box(new Rect(0, 0,Screen.width,Screen.height), string.Empty, "Box"); 
		}
	}

	
	
	
	void Start () {
		if (LEVEL_NAME == 31){
			
			SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
			
		}		
		if (LEVEL_NAME == 32){
			
			
			// More than 24999, so 25000 or above, unlocks the level, clears its flag to 0 and
			// returns before the flag checks; 24999 falls through to them.
			if (PlayerPrefs.GetInt("Money") > 24999){ 
				unlock2_icon.SetActive(false) ;
				
				SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
				PlayerPrefs.SetInt("AREA6_LEVEL2", 0);
				return ; 
			}
			
			// Flag 1 means locked; a missing key reads as 0 and shows unlocked, and any other
			// value leaves the sprite set in the editor.
			if (PlayerPrefs.GetInt("AREA6_LEVEL2") == 1){
				unlock2_icon.SetActive(true) ;
				SPRITES.GetComponent<SpriteRenderer>().sprite = lock_texture;
				
			}
			
			if (PlayerPrefs.GetInt("AREA6_LEVEL2") == 0){
				unlock2_icon.SetActive(false) ;
				SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;}
			
			
			
		}
		
		if (LEVEL_NAME == 33){
			
			
			// Same pattern as level 32, with 28000 money and AREA6_LEVEL3.
			if (PlayerPrefs.GetInt("Money") > 27999){ 
				unlock3_icon.SetActive(false) ;
				
				
				SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
				PlayerPrefs.SetInt("AREA6_LEVEL3", 0);
				
				return ; 
				
			}
			
			
			if (PlayerPrefs.GetInt("AREA6_LEVEL3") == 1){unlock3_icon.SetActive(true) ;
				SPRITES.GetComponent<SpriteRenderer>().sprite = lock_texture;
				
			}
			
			
			if (PlayerPrefs.GetInt("AREA6_LEVEL3") == 0){unlock3_icon.SetActive(false) ;
				SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;}
			
			
		}
		

		if (LEVEL_NAME == 34){
			
			
			if (PlayerPrefs.GetInt("Money") > 29999){ 
				unlock4_icon.SetActive(false) ;
				
				SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
				PlayerPrefs.SetInt("AREA6_LEVEL4", 0);
				
				return ; 
				
			}
			
			
			if (PlayerPrefs.GetInt("AREA6_LEVEL4") == 1){unlock4_icon.SetActive(true) ;
				SPRITES.GetComponent<SpriteRenderer>().sprite = lock_texture;
				
			}
			
			
			if (PlayerPrefs.GetInt("AREA6_LEVEL4") == 0){unlock4_icon.SetActive(false) ;
				SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;}	
			
			
			
			
		}
		// Levels 35 and 36 follow the same pattern, unlocking at 32000 and 35000 money.
		if (LEVEL_NAME == 35){
			
			
			if (PlayerPrefs.GetInt("Money") > 31999){ 
				unlock5_icon.SetActive(false) ;
				
				
				SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
				PlayerPrefs.SetInt("AREA6_LEVEL5", 0);
				
				return ; 
				
			}
			
			
			if (PlayerPrefs.GetInt("AREA6_LEVEL5") == 1){unlock5_icon.SetActive(true) ;
				SPRITES.GetComponent<SpriteRenderer>().sprite = lock_texture;
				
			}
			
			
			if (PlayerPrefs.GetInt("AREA6_LEVEL5") == 0){unlock5_icon.SetActive(false) ;
				SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;}	
			
			
			
			
			
			
		}
		if (LEVEL_NAME == 36){
			
			
			
			
			
			if (PlayerPrefs.GetInt("Money") > 34999){ 
				unlock6_icon.SetActive(false) ;
				
				
				SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;
				PlayerPrefs.SetInt("AREA6_LEVEL6", 0);
				
				return ; 
				
			}
			
			if (PlayerPrefs.GetInt("AREA6_LEVEL6") == 1){unlock6_icon.SetActive(true) ;
				SPRITES.GetComponent<SpriteRenderer>().sprite = lock_texture;
				
			}
			
			if (PlayerPrefs.GetInt("AREA6_LEVEL6") == 0){unlock6_icon.SetActive(false) ;
				SPRITES.GetComponent<SpriteRenderer>().sprite = unlock_texture;}	
			
			
			
			
		}
		
		
		
		
	}
	
	
	void Update () {
		
		// After a tap the loading box shows for 1.2 s while the engine sound plays, then the level
		// loads.
		if (LOADING == 1) {
			Timer += Time.deltaTime;
			// LEVEL_NAME is loaded as a build index, so its scene must sit at that index in the
			// build settings.
			if (Timer > 1.2f) Application.LoadLevel(LEVEL_NAME);
		}
		
		// The sprite comparison is the lock gate: a tap only counts while Start left the unlocked
		// sprite in place.
		if ((Input.GetMouseButtonUp(0)) & (SPRITES.GetComponent<SpriteRenderer>().sprite == unlock_texture)) {
			
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast (ray, out hit)) {
				
				if (hit.collider.gameObject == gameObject) {
					
					AudioSource.PlayClipAtPoint(Engine_sound, new Vector3(0,1,-10));
					
					
					LOADING= 1;
					
					
				}   
				
				
				
			}
		}
	}
	
}
