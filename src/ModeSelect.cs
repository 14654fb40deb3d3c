/*
 * Runs the mode selection screen. Start finds the highest level that is unlocked without gaps in
 * PlayerPrefs and shows progress for each 100-level block. ButtonClick stores the chosen block in
 * the static mode field, which LevelCounter reads after the LevelMenu scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ModeSelect : MonoBehaviour {

	public static int mode;

	public Text mode1;

	public Text mode2;

	public Text mode3;

	static int maxlevel;

	private static bool flag = true;
	// Use this for initialization
	void Start () {
        PlayerPrefs.SetInt("1", 1);
        // Scans the keys "1" upward until the first level not saved as 1, and sets maxlevel to the
        // level before it. For example, if levels 1–57 are unlocked, maxlevel is 57. If all 301
        // are unlocked, the loop ends without assigning, so maxlevel keeps its earlier static
        // value.
        for (int i = 1; i<302; i++)
		{
			if (PlayerPrefs.GetInt(i + "") == 1)
			{
				continue;
			}
			else
			{
				maxlevel = i-1;
				break;
			}
		}
        if (((float)Screen.height / Screen.width )< 1.5)
        {
            GameObject.Find("title").transform.localPosition = new Vector3(GameObject.Find("title").transform.localPosition.x, GameObject.Find("back").transform.localPosition.y, 0);
            GameObject.Find("mode1").transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
            GameObject.Find("mode2").transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
            GameObject.Find("mode3").transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
            GameObject.Find("mode1").transform.localPosition -= new Vector3(0, 80, 1);
            GameObject.Find("mode2").transform.localPosition -= new Vector3(0, 0, 1);
            GameObject.Find("mode3").transform.localPosition += new Vector3(0, 80, 1);
        }

        mode1.text = Mathf.Min(100, maxlevel)+"/100";
		// Each block shows progress clamped into its range: with maxlevel at 57, the texts read
		// 57/100, 100/200 and 200/300.
		mode2.text = Mathf.Min(200, Mathf.Max(100, maxlevel)) + "/200";
		mode3.text = Mathf.Min(300, Mathf.Max(200, maxlevel)) + "/300";
    }
	
	// Update is called once per frame
	void Update () {
		
	}

	public void ButtonClick(int levelMode)
	{
		mode = levelMode;
		SceneManager.LoadScene("LevelMenu");
	}

	public void Back()
	{
        SceneManager.LoadScene("MainMenu");
	}
}
