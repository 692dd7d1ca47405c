using UnityEngine;

public class select_level4_LOAD2 : MonoBehaviour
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
	int LOADING;
	float Timer;
	void OnGUI() {
		if(LOADING==1){
			GUI.skin = main;
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty,"Box");	
		}
    }
	/// <summary>
	/// Area 4 version of the button logic. Its sprite gates clicks in Update.
	/// </summary>
	void Start()
	{

		// Level 19 opens the area and is always unlocked.
		if(LEVEL_NAME==19){
			SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
		}
		if(LEVEL_NAME==20){
		
			
			// At least 10000 coins are needed. The coins are compared only and never deducted.
			if(PlayerPrefs.GetInt("Money")>9999){
			unlock2_icon.SetActive(false);
			SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			// The stored 0 keeps the level open on later visits even with fewer coins.
			PlayerPrefs.SetInt("AREA4_LEVEL2",0);
			// Returning here means the key checks below are skipped.
			return;
			}
			// An unset key reads as 0 and so shows the level unlocked.
			if(PlayerPrefs.GetInt("AREA4_LEVEL2")==1){
			unlock2_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
			SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
			}
			if(PlayerPrefs.GetInt("AREA4_LEVEL2")==0){
			unlock2_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
			SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		
		}
		if(LEVEL_NAME==21){
			// The area 4 thresholds are 10000, 11000, 12000, 13000 and 14500 coins.
			if(PlayerPrefs.GetInt("Money")>10999){
				unlock3_icon.SetActive(false);
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA4_LEVEL3",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA4_LEVEL3")==1){
				unlock3_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
			}
			if(PlayerPrefs.GetInt("AREA4_LEVEL3")==0){
				unlock3_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
		if(LEVEL_NAME==22){
			if(PlayerPrefs.GetInt("Money")>11999){
				unlock4_icon.SetActive(false);
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA4_LEVEL4",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA4_LEVEL4")==1){
				unlock4_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
					
			}
			if(PlayerPrefs.GetInt("AREA4_LEVEL4")==0){
				unlock4_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
		if(LEVEL_NAME==23){
			
			if(PlayerPrefs.GetInt("Money")>12999){
				unlock5_icon.SetActive(false);							
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA4_LEVEL5",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA4_LEVEL5")==1){
				unlock5_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
					
			}
			if(PlayerPrefs.GetInt("AREA4_LEVEL5")==0){
				unlock5_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
		if(LEVEL_NAME==24){
			if(PlayerPrefs.GetInt("Money")>14499){
				unlock6_icon.SetActive(false);
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA4_LEVEL6",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA4_LEVEL6")==1){
				// A key holding anything besides 0 or 1 leaves the scene's sprite in place.
				unlock6_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
			
			}
			if(PlayerPrefs.GetInt("AREA4_LEVEL6")==0){
				unlock6_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
	}
	
	void Update(){
		// After a tap the loading box shows for 1.2 s while the engine sound plays, then the level
		// loads, by build index taken from LEVEL_NAME.
		if(LOADING==1){
			Timer+=Time.deltaTime;
			if(Timer>1.2f) Application.LoadLevel(LEVEL_NAME);
		}
		// Only a released left click on an unlocked sprite goes on to the raycast.
		if(Input.GetMouseButtonUp(0)&&SPRITES.GetComponent<SpriteRenderer>().sprite==unlock_texture){			//When player click in the sprite, we do this!
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);			
		// The raycast needs a 3D collider on this object; other hits are ignored.
		if (Physics.Raycast (ray,out hit)){
			if(hit.collider.gameObject==this.gameObject){
				AudioSource.PlayClipAtPoint(Engine_sound, new Vector3(0, 1, -10));
				LOADING=1;
				}
			}
		}
	}
}
