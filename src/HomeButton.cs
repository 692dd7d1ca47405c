/*
 * Runs the pause and exit dialog. A tap on this object or an Escape release sets the static PAUSE
 * to 1, but only while proverkaGRUZ.FAILED and WINNED are both 0. While PAUSE is 1, each frame
 * shows EXIT_SHOW, hides MOBILE_GUI and blocks car control. A tap on EXIT_YES loads the Menu
 * scene. A tap on EXIT_NO or another Escape restores the GUI and controls and sets PAUSE back to
 * 0.
 */
using UnityEngine;

using CnControls;

public class HomeButton : MonoBehaviour {		
	
	public Transform Cameras;
	public AudioClip Click;
	public GameObject EXIT_SHOW;
	public GameObject MOBILE_GUI;
	public GameObject EXIT_YES;
	public GameObject EXIT_NO;
	public static int PAUSE;
	RaycastHit hit;
	
	void Start () {		

		// PAUSE is static and outlives a scene load, so it is cleared here to avoid starting a
		// reloaded level paused.
		PAUSE = 0;
		
		GetComponent<Renderer>().enabled = true;
	
	}

	void Update() {
		
		if (Input.GetMouseButtonUp(0) && Camera.main != null && enabled ) 
		{  
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.gameObject == EXIT_YES) 
				{					
				
				 Application.LoadLevel("Menu");	
				}
				}
		}
				// exit no
	
		if (Input.GetMouseButtonUp(0) && Camera.main != null && enabled ) 
		{  
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.gameObject == EXIT_NO) 
				{					
				
				 PAUSE = 0;
				 CarControllerV2.CanControls = true;
				 EXIT_SHOW.SetActive(false);
				 MOBILE_GUI.SetActive(true);
								
				}
				}
		}
		
		
		
		
		
		
		
		if ( PAUSE == 0 && proverkaGRUZ.FAILED == 0 && proverkaGRUZ.WINNED == 0 && Input.GetKeyUp(KeyCode.Escape) )
		{
						
			PAUSE = 1;
			// Leaving Update here skips the home-button tap and the periodic check, so the dialog
			// first appears on the next frame.
			return;
			
			
		}else
		if (PAUSE == 1)
		{
			 EXIT_SHOW.SetActive(true);
			 CarControllerV2.CanControls = false;
			 MOBILE_GUI.SetActive(false);
			
			if ( Input.GetKeyUp(KeyCode.Escape) )
			{
			 PAUSE = 0;
			 CarControllerV2.CanControls = true;
			 EXIT_SHOW.SetActive(false);
			 MOBILE_GUI.SetActive(true);
			
			}	
		}
		
		// home button
		if (Input.GetMouseButtonUp(0) && Camera.main != null && enabled ) 
		{  
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.gameObject == gameObject && proverkaGRUZ.FAILED == 0 && proverkaGRUZ.WINNED == 0) 
				{					
				AudioSource.PlayClipAtPoint (Click, Cameras.position);
				
				 // This runs after the PAUSE == 1 block, so the dialog opens on the next frame.
				 PAUSE = 1;
				
				}
				}
		}
		
		      // Every 15th frame, MOBILE_GUI is hidden if the level is complete or the cargo is
		      // lost.
		      if (Time.frameCount % 15 == 0) {
		
	         if (proverkaGRUZ.LEVEL_COMPLETE == 1)
				    {									     
					    MOBILE_GUI.SetActive(false);
				    }
					
			if (proverkaGRUZ.CARGO_LOST == 1)
				    {									     
					    MOBILE_GUI.SetActive(false);
				    }
					
					}
	}
}
