/*
 * Routes clicks from a grid of level and mission buttons to one handler. Start subscribes myclick
 * to every level and mission button through UIEventListener, so all clicks share the lookup in
 * myclick. A level button click shows that level's mission panel. A mission button click saves the
 * chosen level and mission as 1-based numbers in PlayerPrefs under "Level" and "Mission", then
 * loads the GamePlay scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager:MonoBehaviour
{
		public GameObject Buttonlevel_1;
		public GameObject MissionPanel_L1;
		public GameObject Button_L1M1;
		public GameObject Button_L1M2;
		public GameObject Button_L1M3;
		public GameObject Button_L1M4;
		public GameObject Button_L1M5;
		
		public GameObject Buttonlevel_2;
		public GameObject MissionPanel_L2;
		public GameObject Button_L2M1;
		public GameObject Button_L2M2;
		public GameObject Button_L2M3;
		public GameObject Button_L2M4;
		public GameObject Button_L2M5;	
		
		public GameObject Buttonlevel_3;
		public GameObject MissionPanel_L3;
		public GameObject Button_L3M1;
		public GameObject Button_L3M2;
		public GameObject Button_L3M3;
		public GameObject Button_L3M4;
		public GameObject Button_L3M5;
		
		public GameObject Buttonlevel_4;
		public GameObject MissionPanel_L4;
		public GameObject Button_L4M1;
		public GameObject Button_L4M2;
		public GameObject Button_L4M3;
		public GameObject Button_L4M4;
		public GameObject Button_L4M5;
		
		public GameObject Buttonlevel_5;
		public GameObject Buttonlevel_6;
		public GameObject Buttonlevel_7;
		public GameObject Buttonlevel_8;
		public GameObject Buttonlevel_9;
		public GameObject Buttonlevel_10;
		
		public GameObject Locklevel_2;
		public GameObject Locklevel_3;
		public GameObject Locklevel_4;
		public GameObject Locklevel_5;
		public GameObject Locklevel_6;
		public GameObject Locklevel_7;
		public GameObject Locklevel_8;
		public GameObject Locklevel_9;
		public GameObject Locklevel_10;

		void Start ()
		{
				// All ten level buttons are subscribed, but myclick compares only against the
				// first four, so clicks on levels five to ten match nothing and have no effect.
				UIEventListener.Get (Buttonlevel_1).onClick += myclick;
				UIEventListener.Get (Buttonlevel_2).onClick += myclick;
				UIEventListener.Get (Buttonlevel_3).onClick += myclick;
				UIEventListener.Get (Buttonlevel_4).onClick += myclick;
				UIEventListener.Get (Buttonlevel_5).onClick += myclick;
				UIEventListener.Get (Buttonlevel_6).onClick += myclick;
				UIEventListener.Get (Buttonlevel_7).onClick += myclick;
				UIEventListener.Get (Buttonlevel_8).onClick += myclick;
				UIEventListener.Get (Buttonlevel_9).onClick += myclick;
				UIEventListener.Get (Buttonlevel_10).onClick += myclick;
				
				// These are twenty mission buttons, five per level, all feeding the same handler.
				// Their row and column in myclick's missions table decide which numbers get saved.
				UIEventListener.Get (Button_L1M1).onClick += myclick;
				UIEventListener.Get (Button_L1M2).onClick += myclick;
				UIEventListener.Get (Button_L1M3).onClick += myclick;
				UIEventListener.Get (Button_L1M4).onClick += myclick;
				UIEventListener.Get (Button_L1M5).onClick += myclick;
				
				UIEventListener.Get (Button_L2M1).onClick += myclick;
				UIEventListener.Get (Button_L2M2).onClick += myclick;
				UIEventListener.Get (Button_L2M3).onClick += myclick;
				UIEventListener.Get (Button_L2M4).onClick += myclick;
				UIEventListener.Get (Button_L2M5).onClick += myclick;
				
				UIEventListener.Get (Button_L3M1).onClick += myclick;
				UIEventListener.Get (Button_L3M2).onClick += myclick;
				UIEventListener.Get (Button_L3M3).onClick += myclick;
				UIEventListener.Get (Button_L3M4).onClick += myclick;
				UIEventListener.Get (Button_L3M5).onClick += myclick;
				
				UIEventListener.Get (Button_L4M1).onClick += myclick;
				UIEventListener.Get (Button_L4M2).onClick += myclick;
				UIEventListener.Get (Button_L4M3).onClick += myclick;
				UIEventListener.Get (Button_L4M4).onClick += myclick;
				UIEventListener.Get (Button_L4M5).onClick += myclick;

		}
		
		public void myclick (GameObject btn)
		{
				// The arrays are rebuilt on each click from the current field values, so a field
				// changed after Start is used by the next click. Index i in levels, in panels and
				// in the rows of missions all stand for level i+1, so the three must stay in the
				// same order.
				GameObject[] levels = { Buttonlevel_1, Buttonlevel_2, Buttonlevel_3, Buttonlevel_4 };
				GameObject[] panels = { MissionPanel_L1, MissionPanel_L2, MissionPanel_L3, MissionPanel_L4 };
				GameObject[,] missions = {
						{ Button_L1M1, Button_L1M2, Button_L1M3, Button_L1M4, Button_L1M5 },
						{ Button_L2M1, Button_L2M2, Button_L2M3, Button_L2M4, Button_L2M5 },
						{ Button_L3M1, Button_L3M2, Button_L3M3, Button_L3M4, Button_L3M5 },
						{ Button_L4M1, Button_L4M2, Button_L4M3, Button_L4M4, Button_L4M5 }
				};
				for (int level = 0; level < levels.Length; level++) {
						if (btn == levels [level])
								panels [level].SetActive (true);
						// GetLength(1) is the column count, 5, so each of the four rows is scanned
						// in full.
						for (int mission = 0; mission < missions.GetLength (1); mission++) {
								if (btn == missions [level, mission]) {
										// Stored values are 1-based: Button_L2M3 sits at row 1,
										// column 2, giving Level 2 and Mission 3.
										PlayerPrefs.SetInt ("Level", level + 1);
										PlayerPrefs.SetInt ("Mission", mission + 1);
										SceneManager.LoadScene ("GamePlay");
								}
						}
				}
		}
					

		void Update ()
		{
		
	}

		
}
