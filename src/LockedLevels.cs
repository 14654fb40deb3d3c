/*
 * Drives one level button whose object name is both its PlayerPrefs unlock key and the scene it
 * loads. Awake hides all star icons under child 1 and forces level 1 unlocked. UnLockLevels then
 * sets interactivity, label opacity and how many stars show, from the saved "Star"+name value.
 * Update keeps child 0's label equal to the object name and clears all saved prefs when Delete is
 * pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[ExecuteInEditMode]
public class LockedLevels : MonoBehaviour
{
    void Awake()
    {
        transform.GetChild(1).localScale = Vector3.one;
        PlayerPrefs.SetInt("1", 1);
        // Stars start hidden so that UnLockLevels only has to switch on the earned ones.
        for (int i = 0; i < transform.GetChild(1).childCount; i++)
        {
            transform.GetChild(1).GetChild(i).gameObject.SetActive(false);
        }
        UnLockLevels();
    }

    void Update()
    {
        transform.GetChild(0).gameObject.GetComponent<Text>().text = transform.name;
        transform.GetChild(0).gameObject.GetComponent<Text>().fontSize = 75;
        if (Input.GetKeyDown(KeyCode.Delete))
        {
            PlayerPrefs.DeleteAll();
        }
    }

    public void UnLockLevels()
    {
		// MainMenu.isDebug unlocks every level regardless of saved progress.
		if (MainMenu.isDebug || (PlayerPrefs.GetInt(gameObject.name) == 1))     //如果已解锁
		{
			transform.GetChild(0).gameObject.GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);    //激活数字
            GetComponent<Button>().interactable = true;                             //恢复交互

			if (PlayerPrefs.GetInt("Star" + gameObject.name) == 3)
			{
				for (int j = 0; j < transform.GetChild(1).childCount; j++)
				{
					transform.GetChild(1).GetChild(j).gameObject.SetActive(true);
				}

			}
			else if (PlayerPrefs.GetInt("Star" + gameObject.name) == 2)
			{
				// Two stars shows every star icon except the last; with three icons, that is the
				// first two.
				for (int j = 0; j < transform.GetChild(1).childCount-1; j++)
				{
					transform.GetChild(1).GetChild(j).gameObject.SetActive(true);
				}
			}
			else if (PlayerPrefs.GetInt("Star" + gameObject.name) == 1)
			{
				transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
			}
			else if (PlayerPrefs.GetInt("Star" + gameObject.name) == 0)
			{
				for (int j = 0; j < transform.GetChild(1).childCount; j++)
				{
					transform.GetChild(1).GetChild(j).gameObject.SetActive(false);
				}
			}
		}
		else                                                  
		{
            GetComponent<Button>().interactable = false;                            //使其不可交互
			transform.GetChild(0).gameObject.GetComponent<Text>().color = new Color(1f, 1f, 1f, 0.5f);//使其半透明
		}
    }

    public void LevelMenu()
    {
		// Reports the level start to analytics before loading the scene named after this button.
		Umeng.GA.StartLevel("level" + transform.name);
        SceneManager.LoadScene(transform.name);
    }
}
