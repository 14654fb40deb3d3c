/*
 * Shows one block of level buttons according to the static ModeSelect.mode, then sizes and moves
 * the grid container to fit them. Start switches children on or off by index range and works out
 * the container height from the row count. Update renames every child to its one-based index, and
 * LockedLevels reads those names as level numbers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[ExecuteInEditMode]
public class LevelCounter : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int levelCount = 0;
		// Mode 1 keeps children 0–99 active. Any mode value other than 1–3 leaves levelCount at 0
		// and changes no child.
		if (ModeSelect.mode == 1) {
			for (int i = 0; i<this.gameObject.transform.childCount; i++) {
				
				if (i < 100) {
					this.gameObject.transform.GetChild(i).gameObject.SetActive(true);
				} else {
					this.gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			levelCount = 100;
		} else if (ModeSelect.mode == 2) {
			for (int i = 0; i<this.gameObject.transform.childCount; i++) {
				
				if (i >= 100 && i < 200) {
					this.gameObject.transform.GetChild(i).gameObject.SetActive(true);
				} else {
					this.gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			levelCount = 100;
		} else if (ModeSelect.mode == 3) {
			for (int i = 0; i<this.gameObject.transform.childCount; i++) {
				// Mode 3 activates every child from index 200 onward, however many there are, but
				// levelCount is still set to 100.
				if (i >= 200) {
					this.gameObject.transform.GetChild(i).gameObject.SetActive(true);
				} else {
					this.gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			levelCount = 100;
		}


		// Screens wider than a 1.5 height-to-width ratio, such as 4:3 (1.33), get an enlarged
		// background.
		if ((Screen.height * 1.0f / Screen.width) < 1.5f) {
			GameObject.Find ("bg").transform.localScale = new Vector3 (1.35f,1.35f,1.0f);
		}

		// Rounds up to rows of four: 100 levels give 25 rows, and 101 would give 26.
		int rowNum = levelCount / 4;
		if (levelCount % 4 != 0) {
			rowNum++;
		}

		int sizeDelta = 0;

		// Very tall screens, with a ratio above 1.89, get 200 units of extra left padding in the
		// grid.
		if (Screen.height*1.0 / Screen.width > 1.89f) {
			this.gameObject.GetComponent<GridLayoutGroup> ().padding.left = 200;
		}

		// Each row takes 250 units, plus 50 overall, so 25 rows give 6300. The container is then
		// moved down by half of that, using integer division, to -3150.
		sizeDelta = 250 * rowNum + 50;

		this.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(1080.0f, sizeDelta);
		this.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(0, -sizeDelta / 2,0);
		
	}
	
	// Update is called once per frame
	void Update () {
		for (int i = 0; i < this.transform.childCount; i++) {
			this.transform.GetChild(i).name = ((i + 1).ToString());
		}
	}
}
