/*
 * Sets up a level-select screen from one saved count, the PlayerPrefs integer
 * "TotalLevelsUnlocked". Start makes sure the count exists, defaulting to 1. It then hides the
 * lock icons of levels 2 up to that count and calls SetLevelsPosition. SetLevelsPosition reads the
 * same count and slides the object named "Levels" sideways by 1000 local units for each unlocked
 * level past the first. The Home and Store buttons also get a staggered pop-in animation.
 */
using UnityEngine;

/// <summary>
/// Level 1 has no lock field, so it is always shown as open. Each lock field that the chosen switch
/// case touches must be assigned in the Inspector, because SetActive is called on it with no null
/// check.
/// </summary>
public class CheckLevelLocks : MonoBehaviour {
	//Need For Buttons Icons
	public GameObject HomeBtn,StoreBtn;
	//for Locked Levels Icons
	public GameObject Lock2,Lock3,Lock4,Lock5,Lock6,Lock7,Lock8,Lock9,Lock10,Lock11,Lock12,
	Lock13,Lock14,Lock15,Lock16,Lock17,Lock18,Lock19,Lock20;


	/// <summary>
	/// Runs once when the scene starts. The saved count is written before either switch reads it,
	/// so both switches see at least 1 on a first launch.
	/// </summary>
	void Start () {
		// ScaleFrom animates from the given x and y scale of 0 back to the button's current scale,
		// leaving z as it is. The Store button starts 0.3 s after the Home button, so the two
		// bounce in one after the other.
		iTween.ScaleFrom(HomeBtn,iTween.Hash("x",0,"y",0,"delay",0.5f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(StoreBtn,iTween.Hash("x",0,"y",0,"delay",0.8f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
		//Only the first level is unlocked when the game is launched for the first time
		if(!PlayerPrefs.HasKey("TotalLevelsUnlocked"))
		{
			// Only written when the key is missing. An existing value, even one above 20, is kept
			// as it is.
			PlayerPrefs.SetInt("TotalLevelsUnlocked",1);
		}

		// Case n hides Lock2 through Lockn. For example, a count of 4 deactivates Lock2, Lock3 and
		// Lock4 and leaves Lock5 to Lock20 visible.
		switch(PlayerPrefs.GetInt("TotalLevelsUnlocked"))
		{
		// With one unlocked level every lock icon stays active.
		case 1:break;
		case 2:Lock2.SetActive(false);
			break;
		case 3:Lock2.SetActive(false);
			Lock3.SetActive(false);
			break;
		case 4:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			break;
		case 5:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			break;
		case 6:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			break;
		case 7:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			break;
		case 8:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			break;
		case 9:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			break;
		case 10:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			break;
		case 11:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			break;
		case 12:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			break;
		case 13:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			break;
		case 14:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			break;
		case 15:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			break;
		case 16:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			Lock16.SetActive(false);
			break;
		case 17:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			Lock16.SetActive(false);
			Lock17.SetActive(false);
			break;
		case 18:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			Lock16.SetActive(false);
			Lock17.SetActive(false);
			Lock18.SetActive(false);
			break;
		case 19:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			Lock16.SetActive(false);
			Lock17.SetActive(false);
			Lock18.SetActive(false);
			Lock19.SetActive(false);
			break;
		// The highest count with its own case. It hides all nineteen lock icons, the same as the
		// default branch.
		case 20: Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			Lock16.SetActive(false);
			Lock17.SetActive(false);
			Lock18.SetActive(false);
			Lock19.SetActive(false);
			Lock20.SetActive(false);

			break;
		// Any count outside 1 to 20, for example 25, lands here and hides all nineteen locks, so a
		// count above 20 acts like 20.
		default:Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			Lock16.SetActive(false);
			Lock17.SetActive(false);
			Lock18.SetActive(false);
			Lock19.SetActive(false);
			Lock20.SetActive(false);
			break;
		}

		// Called after the locks are updated and after the key is guaranteed to exist, so the grid
		// position always matches the same count the locks used.
		SetLevelsPosition ();
	}

	/// <summary>
	/// Scrolls the level grid so that it lines up with the saved count. It reads PlayerPrefs again
	/// rather than taking the count from Start.
	/// </summary>
	void SetLevelsPosition()
	{
		// The count cannot be missing here when called from Start, because Start writes the
		// default of 1 before calling this method.
		int unlockedLevels = PlayerPrefs.GetInt("TotalLevelsUnlocked");
		// Looks the grid up by the exact scene object name "Levels", so renaming that object
		// changes which object, if any, is moved.
		GameObject ActiveLevelsGrid = GameObject.Find("Levels");


		// The target local x is -(count - 1) * 1000. A count outside 1 to 20 matches no case, so
		// no tween starts and the grid stays where the scene placed it.
		switch(unlockedLevels)
		{
		// Count 1 moves the grid to x = 0, the starting position.
		case 1:

			// Only the x axis of the local position is animated, and y and z are kept. The move is
			// short and linear, taking 0.1 s after a 0.01 s delay, so it acts almost as an instant
			// snap.
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", 0,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 2:
			// Each further level shifts the grid another 1000 units to the left. For example, a
			// count of 2 gives -1000 and a count of 5 gives -4000.
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -1000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 3:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -2000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 4:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -3000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 5:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -4000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 6:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -5000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 7:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -6000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 8:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -7000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 9:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -8000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 10:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -9000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 11:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -10000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 12:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -11000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 13:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -12000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 14:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -13000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 15:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -14000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 16:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -15000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 17:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -16000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 18:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -17000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		case 19:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -18000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		// The last handled count. It gives -(20 - 1) * 1000 = -19000, so a count of 21 or more is
		// not moved here even though Start treated it like 20.
		case 20:
			iTween.MoveTo(ActiveLevelsGrid,iTween.Hash ("x", -19000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype", iTween.EaseType.linear));
			break;
		}
	}
}
