/*
 * Handles UI button actions: reloading, switching or advancing scenes, opening and closing the
 * store panel, and revealing hint objects. Hint picks its path from MainMenu.ChannelString: two
 * channels start a video through AdsManager, one spends 100 coins or opens the store, and any
 * other reveals hints at once. The store and coin actions rely on gm having been found in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonManager : MonoBehaviour
{
    private GameManager gm;
    private int contc = 0;

    // Start is called before the first frame update
    void Start()
    {
        gm = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Reload()
    {
        Scene scene = SceneManager.GetActiveScene();
        SceneManager.LoadScene(scene.name);
    }

    public void Home()
    {
        SceneManager.LoadScene("MainMenu");
    }

    public void Play()
    {
        SceneManager.LoadScene("ModeSelect");
    }

    public void Hint()
    {   //提示按钮
        if (MainMenu.ChannelString == "oppo")
        {
            AdsManager.WatchVideo();
        }
        else if (MainMenu.ChannelString == "xiaomi")
        {
            // With 130 coins, 100 are spent, 30 is shown and saved under "myCoin", and the hints
            // are revealed; with 90, the store opens instead.
            if (MainMenu.myCoin >= 100) //如果有100金币 可以进行提示
            {
                MainMenu.myCoin -= 100;
                gm.CoinText.text = MainMenu.myCoin.ToString(); //金币更新
                PlayerPrefs.SetInt("myCoin", MainMenu.myCoin); //存储
                WatchVideoFinish();
            }
            else
            {
                GoStore();
            }
        }
        else if(MainMenu.ChannelString == "vivo")
        {
            AdsManager.WatchVideo();
        }
        else
        {
            WatchVideoFinish();
        }
              
    }

    //跳转商店界面
    public void GoStore()
    {
        if (!gm.StorePanel.activeSelf)
        {
            gm.StorePanel.SetActive(true);
        }
    }

    //返回按钮
    public void GoBack()
    {
        if (gm.StorePanel.activeSelf)
        {
            gm.StorePanel.SetActive(false);
        }

        // The coin text is refreshed on every back press, whether or not the store was open.
        gm.CoinText.text = MainMenu.myCoin.ToString(); //金币更新
    }

    public void WatchVideoFinish()
    {
        // Every object in the GameManager's Hint array is activated.
        GameObject[] hintObjects = FindObjectOfType<GameManager>().Hint;  //获取hint数组
        for (int i = 0; i < hintObjects.Length; ++i)
        {
            hintObjects[i].SetActive(true);
        }
    }

    //进入下一关
    public void NextLevel()
    {
        int CurSceneIdx = SceneManager.GetActiveScene().buildIndex;
        // Loads the scene at the next build index, so from index 3 it loads index 4.
        SceneManager.LoadScene(CurSceneIdx + 1);
    }

    public void Close()
    {
        // Hides the parent object, so this button closes the panel that contains it.
        transform.parent.gameObject.SetActive(false);
    }

}
