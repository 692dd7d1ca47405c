using UnityEngine;

/// <summary>
/// One of these sits on each level button. LEVEL_NAME is both the build index that gets loaded and
/// the selector for which unlock rule Start applies.
/// </summary>
public class select_level2_LOAD : MonoBehaviour
{

	public AudioClip Engine_sound;

		
	private RaycastHit hit;
	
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
	/// <summary>
	/// Set to 1 on a tap, 1.2 s before the level load starts; OnGUI draws the full-screen loading box
	/// while it is 1.
	/// </summary>
	int LOADING;
	float Timer;
	void OnGUI() {
		if(LOADING==1){
			GUI.skin = main;
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty,"Box");	
		}
    }
	/// <summary>
	/// Chooses the button's sprite from saved progress. Only the sprite matters afterwards, because
	/// Update accepts clicks only while it is unlock_texture.
	/// </summary>
	void Start()
	{

		// The first level of the area is always shown unlocked, whatever its key holds.
		if(LEVEL_NAME==7){
			SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
		}
		if(LEVEL_NAME==8){
		
			
			// The price is a strict greater-than, so 599 stays locked and 600 unlocks. Coins are
			// only compared, never taken.
			if(PlayerPrefs.GetInt("Money")>599){
			unlock2_icon.SetActive(false);
			SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			// Saves the unlock, so the level stays open even if Money later drops below the price.
			// The return skips the key checks below.
			PlayerPrefs.SetInt("AREA2_LEVEL2",0);
			return;
			}
			// GetInt returns 0 for a key that was never saved, so a fresh save shows this level
			// unlocked unless something stores 1 first.
			if(PlayerPrefs.GetInt("AREA2_LEVEL2")==1){
			unlock2_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
			SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
			}
			// A key holding any value other than 0 or 1 matches neither branch and keeps the
			// sprite set in the scene.
			if(PlayerPrefs.GetInt("AREA2_LEVEL2")==0){
			unlock2_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
			SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		
		}
		if(LEVEL_NAME==9){
			if(PlayerPrefs.GetInt("Money")>899){
				unlock3_icon.SetActive(false);
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA2_LEVEL3",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA2_LEVEL3")==1){
				unlock3_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
			}
			if(PlayerPrefs.GetInt("AREA2_LEVEL3")==0){
				unlock3_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
		if(LEVEL_NAME==10){
			if(PlayerPrefs.GetInt("Money")>1299){
				unlock4_icon.SetActive(false);
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA2_LEVEL4",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA2_LEVEL4")==1){
				unlock4_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
					
			}
			if(PlayerPrefs.GetInt("AREA2_LEVEL4")==0){
				unlock4_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
		if(LEVEL_NAME==11){
			
			if(PlayerPrefs.GetInt("Money")>1699){
				unlock5_icon.SetActive(false);							
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA2_LEVEL5",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA2_LEVEL5")==1){
				unlock5_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
					
			}
			if(PlayerPrefs.GetInt("AREA2_LEVEL5")==0){
				unlock5_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
		if(LEVEL_NAME==12){
			if(PlayerPrefs.GetInt("Money")>1999){
				unlock6_icon.SetActive(false);
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA2_LEVEL6",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA2_LEVEL6")==1){
				unlock6_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
			
			}
			if(PlayerPrefs.GetInt("AREA2_LEVEL6")==0){
				unlock6_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
	}
	
	void Update(){
		// After a tap the loading box shows for 1.2 s while the engine sound plays, then the level
		// loads.
		if(LOADING==1){
			Timer+=Time.deltaTime;
			if(Timer>1.2f) Application.LoadLevel(LEVEL_NAME);
		}
		// Acts on mouse release, only while this button shows the unlocked sprite.
		if(Input.GetMouseButtonUp(0)&&SPRITES.GetComponent<SpriteRenderer>().sprite==unlock_texture){			//When player click in the sprite, we do this!
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		// Needs a 3D collider on this same object; a hit on any other collider is ignored.
		if (Physics.Raycast (ray,out hit)){
			if(hit.collider.gameObject==this.gameObject){
				// Plays at a fixed world point, not at the button, so every button sounds the
				// same.
				AudioSource.PlayClipAtPoint(Engine_sound, new Vector3(0, 1, -10));
				LOADING=1;
				}
			}
		}
	}
}
