/*
 * Runs the current game state's GUI each frame and layers an exit popup over it on the main menu.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
		void Start()
		{
				gui.SetQualityLevel ();
		}

		void PopUp_Exit ()
		{
				gui.DrawTexture(0, 0, Constants.customWidth, Constants.customHeight, IMAGE_TYPE.TEX_BLACK);
		
				gui.DrawTexture (50 , 263 , 540 , 392 , IMAGE_TYPE.COMMON_POPUP);
				gui.DrawTexture (62, 287, 506, 97, IMAGE_TYPE.TEXT_EXIT);



				if (gui.Button (115.1f, 470, 193f, 83f, IMAGE_TYPE.BTN_YES_NORMAL,IMAGE_TYPE.BTN_YES_ACTIVE, null, string.Empty)) {
						Application.Quit ();
			
				}
		
				if (gui.Button (347.7f, 470, 193f, 83f, IMAGE_TYPE.BTN_NO_NORMAL,IMAGE_TYPE.BTN_NO_ACTIVE, null, string.Empty)) {
						exitpopupflag = false;
				}
		}


		void Update ()
		{
				// The static flag is set elsewhere and cleared here, so each press is handled
				// once. The first press opens the popup through the ad counter, and a second press
				// closes it.
				if (backkeypressed) {
						backkeypressed = false;

						if (GameStates.currentState == GAME_STATE.MAINMENU) {
								if (!exitpopupflag) {
										AdmobIntegration.SharedInstance.showTheInterstialAd ();
										exitpopupflag = true;
								} else {
										exitpopupflag = false;
								}
						}
				}
		}



		public static bool exitpopupflag;
		public static bool backkeypressed;

		void OnGUI ()
		{
				// While the state draws, GUI is disabled so its controls are inert. It is
				// re-enabled before PopUp_Exit, which leaves only the popup buttons responsive.
				if (exitpopupflag) {
						GUI.enabled = false;
				}
				
				if (GameStates._currentState != null) {
						GameStates._currentState ();
				}
				
				if (exitpopupflag) {
						GUI.enabled = true;
						PopUp_Exit ();
				}
		}
}
