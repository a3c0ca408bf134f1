/*
 * Drives a level-select screen from values saved in PlayerPrefs. On load, Awake asks an object
 * named "Ads" to hide any banner and then show a bottom one. Every frame, Update reads "map",
 * picks that map's completed-level count, and makes the first that-many entries of level_bt
 * clickable while hiding the matching lock_level images; the Escape key returns to "mapselect".
 * Each levelN handler writes N under "level", saves, and loads "choosegun", while Back_bt loads
 * "mapselect" without writing anything. "map" and the per-map counts are only read here, so they
 * must be written before or while this screen is open for any button to unlock.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level-select screen. It unlocks level buttons for the map chosen earlier, using per-map progress
/// kept in PlayerPrefs. It saves the picked level before loading weapon selection. The same two
/// arrays serve every map; only the PlayerPrefs key that feeds the unlock count changes.
/// </summary>
public class level : MonoBehaviour {
	
	
	/// <summary>
	/// Buttons of the levels that start locked, ordered by level: level_bt[i] belongs to level i+2,
	/// since level 1 is open from the start and has no entry. The unlock code assumes the same
	/// order as lock_level.
	/// </summary>
	public UnityEngine.UI.Button[] level_bt;
	/// <summary>
	/// Lock overlays, index-matched to level_bt. lock_level[i] covers the button for level i+2 and
	/// is hidden once that level is unlocked.
	/// </summary>
	public UnityEngine.UI.RawImage[] lock_level;
	
	/// <summary>
	/// Awake runs once when this screen's scene loads, so the banner request is made once per
	/// visit, not every frame.
	/// </summary>
	void Awake(){
		// Awake runs before the first Update, so the ad request happens before any unlock work on
		// this screen. Because DisplayAds1 is public, other code can call it again, and each call
		// repeats the same hide-then-show pair.
		DisplayAds1 ();
		
		
	}
	
	/// <summary>
	/// Runs every frame and re-reads the saved progress each time. So a progress value written
	/// while this screen is open shows up on the next frame. The steps only ever unlock, so
	/// repeating them every frame gives the same result.
	/// </summary>
	void Update(){
		
		// On Android, Unity reports the hardware back button as KeyCode.Escape. This check
		// therefore also handles the device back button, with the same effect as Back_bt.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Application.LoadLevel does not end this method. The unlock code below still runs in
			// the frame where back was pressed.
			Application.LoadLevel("mapselect");
		}
		
		// The map value picks which progress key drives the unlock. Only 1, 2 and 3 are handled.
		// Any other value, including 0 when "map" was never saved, leaves every button as it
		// started. At most one of the three branches can run, because all three test the same
		// value.
		if(PlayerPrefs.GetInt("map")==1){
			
			
			// PlayerPrefs.GetInt returns 0 when the key is missing. With no saved progress for
			// this map, no case matches and nothing is unlocked here.
			 // The stored count N, the last level completed, unlocks the N levels after level 1:
			 // indices 0 to N-1 of both arrays, levels 2 to N+1. For example, a stored 3 makes
			 // level_bt[0], [1] and [2] (levels 2, 3 and 4) clickable and hides lock_level[0],
			 // [1] and [2]. Any value with no case (0, a negative number or anything above 18)
			 // changes nothing this frame.
			 switch(PlayerPrefs.GetInt("levelcomplitedmap1")){
			   // Each case sets both arrays for the same indices. A button turns clickable
			   // together with its lock image going hidden, so what the player sees matches what
			   // the button allows.
			   case 1: 
				// Count 1 unlocks level 2 only: index 0 in both arrays.
				level_bt[0].interactable=true;
				// Disabling the RawImage component only stops that one image from drawing. Its
				// GameObject stays active, and any child objects under it keep showing.
				lock_level[0].enabled = false;
				// C# does not let a non-empty case fall through to the next one, so every case
				// ends in break. Each case therefore lists all its lower indices itself instead of
				// sharing lines with a neighbouring case.
				break;
				// Count 2 unlocks levels 2 and 3: indices 0 and 1.
				case 2:
				// Buttons are set before lock images in every case. If an entry is unassigned, the
				// access throws partway through. For example, with count 2 and lock_level[1]
				// unassigned, both buttons are already clickable and lock_level[0] is hidden, but
				// lock_level[1] still shows over a working button.
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				break;
				// Count 3 touches indices up to 2, so both arrays need at least 3 entries for this
				// case to run without an out-of-range exception. In general, case N needs N
				// entries.
				case 3: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				break;
				// With count 4, indices 0 to 3 open, which are levels 2 to 5 and the handlers
				// level2 to level5. Index 4, level 6, keeps whatever state the scene gave it,
				// because this script never sets interactable to false or re-enables a lock image.
				case 4: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				break;
				case 5: 
				// Nothing in this file makes a button non-clickable again. If the stored count
				// drops while the screen is open, say from 5 to 2, indices 2 to 4 stay unlocked
				// until the scene is loaded again and the buttons return to their starting state.
				level_bt[0].interactable=true;
                level_bt[1].interactable = true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				break;
				// Changing "map" while this screen is open works the same way: the new map's count
				// unlocks on top of what the earlier map already opened. With map 1 at 6 and map 2
				// at 3, switching to map 2 still leaves indices 0 to 5 open.
				case 6: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				break;
				
				// Count 7 opens indices 0 to 6, levels 2 to 8. Index 7, level 9, is the first one
				// this case leaves untouched.
				case 7: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				break;
				// Count 8 unlocks indices 0 to 7, which are levels 2 to 9.
				case 8: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				break;
				// The work per frame grows with the count. This case makes 18 property assignments
				// on every frame the stored value is 9, and case 18 makes 36, even though after
				// the first frame they change nothing.
				case 9: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				break;
				
				// Count 10 unlocks indices 0 to 9. Each case repeats all lower indices, so it is
				// correct on its own even if no smaller case ever ran.
				case 10: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				break;
				// Count 11 opens indices 0 to 10, levels 2 to 12. The rule stays index = level -
				// 2, so level 12's button is level_bt[10] and its overlay is lock_level[10].
				case 11: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				break;
				// Count 12 opens indices 0 to 11, which are levels 2 to 13 and the handlers level2
				// to level13. level_bt[12], level 14, is the first still locked.
				case 12: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				break;
				// Each case writes fixed indices rather than looping up to the count. If a level
				// is inserted in the middle of the arrays, every case still reaches the same index
				// numbers, so which level each case opens shifts with it.
				case 13: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				break;
				// Count 14 opens indices 0 to 13. For the screen to look right, lock_level[13]
				// must sit over level_bt[13]; the code pairs them only by index, not by any link
				// between the two objects.
				case 14: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				break;
				// Count 15 opens levels 2 to 16, so the highest handler reachable from an unlocked
				// button is level16, which stores 16 under "level".
				case 15: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				level_bt[14].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				lock_level[14].enabled = false;
				break;
				
				// Count 16 touches index 15, so arrays of exactly 16 entries are enough for counts
				// up to 16. With such arrays, case 17 sets level_bt[0] to [15] and then throws on
				// level_bt[16].
				case 16: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				level_bt[14].interactable=true;
				level_bt[15].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				lock_level[14].enabled = false;
				lock_level[15].enabled = false;
				break;
				// Count 17 opens indices 0 to 16, levels 2 to 18, and leaves index 17, level 19,
				// to count 18 alone.
				case 17: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				level_bt[14].interactable=true;
				level_bt[15].interactable=true;
				level_bt[16].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				lock_level[14].enabled = false;
				lock_level[15].enabled = false;
				lock_level[16].enabled = false;
				break;
				
				// This is the highest count handled. It touches index 17, so both arrays must hold
				// at least 18 entries for any map whose saved count can reach 18. Otherwise the
				// access throws IndexOutOfRangeException, and the rest of Update is cut short for
				// that frame.
				case 18: 
				// Assignments run from index 0 upward. If the arrays hold only 17 entries,
				// level_bt[0] to [16] are set before level_bt[17] throws, and no lock image in
				// this case is hidden that frame.
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				level_bt[14].interactable=true;
				level_bt[15].interactable=true;
				level_bt[16].interactable=true;
				level_bt[17].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				lock_level[14].enabled = false;
				lock_level[15].enabled = false;
				lock_level[16].enabled = false;
				lock_level[17].enabled = false;
				// The switch has no default case. Values outside 1 to 18 leave the arrays exactly
				// as they were.
				break;
			}
		}
		
		// Same unlock rule as map 1, driven by the map 2 progress key. The count-to-index mapping
		// is identical, so index i still means level i+2.
		if(PlayerPrefs.GetInt("map")==2){
			
			
			// A missing key reads as 0, which matches no case below and leaves map 2's buttons
			// untouched.
			 switch(PlayerPrefs.GetInt("levelcomplitedmap2")){
			    // The key read here must match, character for character, the key written when a
			    // map 2 level is completed, spelled as it stands. Any other spelling is a
			    // different key, which reads as 0 and unlocks nothing.
			    case 1: 
				level_bt[0].interactable=true;
				lock_level[0].enabled = false;
				break;
				// The case bodies for map 2 are the same statements as for map 1. Any change to
				// how a count maps to indices has to be made in all three switches to keep the
				// maps consistent.
				case 2:
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				break;
				// A stored 3 for map 2 opens indices 0 to 2 only while "map" is 2. Map 1's count
				// is not read in that state, even if it is higher.
				case 3: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				break;
				// Map 2 uses the same level_bt and lock_level arrays, so index 3 here is the same
				// button object as index 3 for map 1. The map changes only how many buttons open,
				// not which objects they are.
				case 4: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				break;
				case 5: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				break;
				// Count 6 for map 2 opens levels 2 to 7. The handlers write only the level number,
				// so level7 stores 7 whichever map is selected.
				case 6: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				break;
				
				case 7: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				break;
				// With count 8, the eight hidden overlays are lock_level[0] to lock_level[7].
				// lock_level[8] onward keep their starting state.
				case 8: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				break;
				case 9: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				break;
				
				// Count 10 opens indices 0 to 9, levels 2 to 11: ten of the eighteen entries the
				// largest case reaches.
				case 10: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				break;
				case 11: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				break;
				case 12: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				break;
				case 13: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				break;
				// An exception anywhere in this switch ends Update before the map 3 check. Because
				// "map" is 2 in this branch, that check would not have run anyway, so nothing else
				// is skipped.
				case 14: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				break;
				case 15: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				level_bt[14].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				lock_level[14].enabled = false;
				break;
				
				// Count 16 for map 2 opens levels 2 to 17 on the same buttons that map 1 uses.
				case 16: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				level_bt[14].interactable=true;
				level_bt[15].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				lock_level[14].enabled = false;
				lock_level[15].enabled = false;
				break;
				case 17: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				level_bt[14].interactable=true;
				level_bt[15].interactable=true;
				level_bt[16].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				lock_level[14].enabled = false;
				lock_level[15].enabled = false;
				lock_level[16].enabled = false;
				break;
				
				// Count 18 is the full set for map 2: 18 buttons made clickable and 18 overlays
				// hidden, indices 0 to 17.
				case 18: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				level_bt[14].interactable=true;
				level_bt[15].interactable=true;
				level_bt[16].interactable=true;
				level_bt[17].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				lock_level[14].enabled = false;
				lock_level[15].enabled = false;
				lock_level[16].enabled = false;
				lock_level[17].enabled = false;
				// A stored 19 for map 2 opens nothing, not even index 0, even though 18 opens
				// every index the cases reach.
				break;
			}
		}
		
		// Same unlock rule as the other maps, driven by the map 3 progress key.
		if(PlayerPrefs.GetInt("map")==3){
			
			
			// A missing key reads as 0, which matches no case below and leaves map 3's buttons
			// untouched.
			
			switch(PlayerPrefs.GetInt("levelcomplitedmap3")){
			    // Map 3 reads its own key the same way. With "map" at 3 and this key at 1, only
			    // index 0, level 2, opens.
			    case 1: 
				level_bt[0].interactable=true;
				lock_level[0].enabled = false;
				break;
				// Count 2 for map 3 makes level_bt[0] and level_bt[1] clickable, the buttons for
				// levels 2 and 3.
				case 2:
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				break;
				case 3: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				break;
				case 4: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				break;
				// Count 5 for map 3 opens levels 2 to 6. Index 5, level 7, is the first left as
				// the scene set it.
				case 5: 
				level_bt[0].interactable=true;
				level_bt[1].interactable = true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				break;
				case 6: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				break;
				
				case 7: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				break;
				case 8: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				break;
				case 9: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				break;
				
				case 10: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				break;
				case 11: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				break;
				// Every case in all three switches has the same shape: N button writes followed by
				// N lock writes, both over indices 0 to N-1. If the two lists in a case differ, a
				// lock shows over a clickable button, or a button with no lock stays unclickable.
				case 12: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				break;
				case 13: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				break;
				case 14: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				break;
				// Count 15 for map 3 opens indices 0 to 14, levels 2 to 16.
				case 15: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				level_bt[14].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				lock_level[14].enabled = false;
				break;
				
				case 16: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				level_bt[14].interactable=true;
				level_bt[15].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				lock_level[14].enabled = false;
				lock_level[15].enabled = false;
				break;
				// Count 17 touches index 16, one below the highest index any case uses.
				case 17: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				level_bt[14].interactable=true;
				level_bt[15].interactable=true;
				level_bt[16].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				lock_level[14].enabled = false;
				lock_level[15].enabled = false;
				lock_level[16].enabled = false;
				break;
				
				// Count 18 for map 3 opens all eighteen indices, the most that any map unlocks
				// through this script.
				case 18: 
				level_bt[0].interactable=true;
				level_bt[1].interactable=true;
				level_bt[2].interactable=true;
				level_bt[3].interactable=true;
				level_bt[4].interactable=true;
				level_bt[5].interactable=true;
				level_bt[6].interactable=true;
				level_bt[7].interactable=true;
				level_bt[8].interactable=true;
				level_bt[9].interactable=true;
				level_bt[10].interactable=true;
				level_bt[11].interactable=true;
				level_bt[12].interactable=true;
				level_bt[13].interactable=true;
				level_bt[14].interactable=true;
				level_bt[15].interactable=true;
				level_bt[16].interactable=true;
				level_bt[17].interactable=true;
				lock_level[0].enabled = false;
				lock_level[1].enabled = false;
				lock_level[2].enabled = false;
				lock_level[3].enabled = false;
				lock_level[4].enabled = false;
				lock_level[5].enabled = false;
				lock_level[6].enabled = false;
				lock_level[7].enabled = false;
				lock_level[8].enabled = false;
				lock_level[9].enabled = false;
				lock_level[10].enabled = false;
				lock_level[11].enabled = false;
				lock_level[12].enabled = false;
				lock_level[13].enabled = false;
				lock_level[14].enabled = false;
				lock_level[15].enabled = false;
				lock_level[16].enabled = false;
				lock_level[17].enabled = false;
				// After this switch Update ends, so the unlock state is the only thing on the
				// screen refreshed each frame.
				break;
			}
		}
	
	}
	
	/// <summary>
	/// Button handler. It stores the picked level as a 1-based number, so this button, level 1's,
	/// which is open from the start and in neither array, stores 1. The next scene reads it under
	/// the key "level".
	/// </summary>
	public void level1(){
		// This one key is shared by every map. The chosen map lives separately under "map", so the
		// next scene needs both values to know which level to start.
		PlayerPrefs.SetInt("level",1);
		// PlayerPrefs.Save writes pending values to disk. Without it, the value is still readable
		// in the next scene, but it may be lost if the app is killed before Unity saves on its own
		// at quit.
		PlayerPrefs.Save();
		// The scene name must match a scene added to the build settings. Otherwise the load fails
		// and this screen stays up.
		Application.LoadLevel("choosegun");
		
	}
	/// <summary>
	/// Stores 2, the 1-based number for the button at index 0 of level_bt. The pattern holds for
	/// every levelN method below: each stores N and loads the same scene.
	/// </summary>
	public void level2(){
		// Writing "level" replaces any earlier value, so only the last button pressed before the
		// scene change counts.
		PlayerPrefs.SetInt("level",2);
		PlayerPrefs.Save();
		// Every handler loads the same scene. The next scene tells levels apart only by the
		// "level" value just written.
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Level 3's button is level_bt[1], opened by any stored count of 2 or more for the selected
	/// map.
	/// </summary>
	public void level3(){
		PlayerPrefs.SetInt("level",3);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Level 4's button is level_bt[2]. Case 3 is the first case to open it.
	/// </summary>
	public void level4(){
		PlayerPrefs.SetInt("level",4);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Stores 5. Its button, level_bt[3], opens once the selected map's count is 4 or more.
	/// </summary>
	public void level5(){
		PlayerPrefs.SetInt("level",5);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Level 6 sits at index 4 and needs a count of at least 5.
	/// </summary>
	public void level6(){
		PlayerPrefs.SetInt("level",6);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Stores 7. Index 5 is reached by counts 6 to 18.
	/// </summary>
	public void level7(){
		PlayerPrefs.SetInt("level",7);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Level 8's button is level_bt[6], opened from count 7 upward.
	/// </summary>
	public void level8(){
		PlayerPrefs.SetInt("level",8);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Stores 9. Index 7 opens at count 8, the case that touches indices 0 to 7.
	/// </summary>
	public void level9(){
		PlayerPrefs.SetInt("level",9);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Level 10 is index 8, so a count of 9 is the lowest that makes this button clickable.
	/// </summary>
	public void level10(){
		PlayerPrefs.SetInt("level",10);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Stores 11. Index 9 needs count 10 or more.
	/// </summary>
	public void level11(){
		PlayerPrefs.SetInt("level",11);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Level 12's button is level_bt[10], opened by counts 11 to 18.
	/// </summary>
	public void level12(){
		PlayerPrefs.SetInt("level",12);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Stores 13. Index 11 first opens at count 12.
	/// </summary>
	public void level13(){
		PlayerPrefs.SetInt("level",13);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Level 14 sits at index 12 and needs a count of at least 13.
	/// </summary>
	public void level14(){
		PlayerPrefs.SetInt("level",14);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Stores 15. Index 13 opens with counts 14 through 18.
	/// </summary>
	public void level15(){
		PlayerPrefs.SetInt("level",15);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Level 16's button is level_bt[14], opened from count 15.
	/// </summary>
	public void level16(){
		PlayerPrefs.SetInt("level",16);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Stores 17. Index 15 needs count 16 or higher.
	/// </summary>
	public void level17(){
		PlayerPrefs.SetInt("level",17);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Level 18 is index 16, so only counts 17 and 18 open it.
	/// </summary>
	public void level18(){
		PlayerPrefs.SetInt("level",18);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Stores 19. Its button, at index 17, is the last that the unlock cases in Update reach, with a
	/// count of 18; level 20's, at index 18, is never made clickable by this script.
	/// </summary>
	public void level19(){
		PlayerPrefs.SetInt("level",19);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	/// <summary>
	/// Stores 20, the highest number any handler writes, so the values written under "level" run
	/// from 1 to 20.
	/// </summary>
	public void level20(){
		PlayerPrefs.SetInt("level",20);
		PlayerPrefs.Save();
		Application.LoadLevel("choosegun");
	}
	
	/// <summary>
	/// UI back-button handler. It leads to the same scene as the Escape check in Update, so keep
	/// the two targets in step.
	/// </summary>
	public void Back_bt(){
		
		
		// Nothing is written to PlayerPrefs before leaving, so "map" and "level" keep their last
		// values after going back.
		Application.LoadLevel("mapselect");
	}


	/// <summary>
	/// Requests the bottom banner when this screen opens. If no object named "Ads" is found, the
	/// method does nothing and the screen works without an ad.
	/// </summary>
	public void DisplayAds1(){
		// GameObject.Find matches by name and only returns active objects. An "Ads" object that
		// exists but is inactive is not found here.
		GameObject myObject = GameObject.Find ("Ads");
		// This uses Unity's object-to-bool conversion, which is false both for null and for a
		// destroyed object.
		if (myObject) {
			// The hide call always runs before the show call. A banner shown by an earlier screen
			// is asked to hide before this screen asks for the bottom one.
			myObject.GetComponent<GoogleMobileAdsDemoScript> ().HideBannerAds ();
			// Both calls look the component up again on the same object. The object must carry a
			// GoogleMobileAdsDemoScript; otherwise the first call fails with an exception, and
			// this call never runs.
			myObject.GetComponent<GoogleMobileAdsDemoScript> ().showB_bottom ();
		}
	}




}
