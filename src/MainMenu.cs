/*
 * Sets up the main menu and adjusts its layout for wide screens. On the first Start in a run, it
 * picks a channel string from the application identifier, starts analytics with it and loads the
 * coin balance. The static fields outlive scene changes, so later visits skip that setup. Every
 * visit still uses ChannelString to reveal the store or more-games button and to initialise ads.
 * GoStore and GoBack only toggle the store panel.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class MainMenu : MonoBehaviour {

	public GameObject storePanel;
	public GameObject storeButton;
	public GameObject moreGameButton;

	public static int waterCount;
	public static int waterCount1;


	public static bool isDebug;

	public static int myCoin;

	public static string ChannelString = string.Empty;
	private static bool started;
	
	void Start() {
        if (Screen.height*1.0f/Screen.width < 1.5f)
        {
            GameObject.Find("bg").transform.localScale = new Vector3(1.35f, 1.35f, 1.0f);
            GameObject.Find("logo").transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
            GameObject.Find("PlayBtn").transform.localPosition -= new Vector3(0, 150, 0);
        }
		// started is static, so this block runs once per process even when the menu scene is
		// reloaded.
		if (!started)
		{
            // Checks run in order and the first match wins. An identifier matching none of them
            // falls through to the final default.
            if (Application.identifier.Contains("nearme.gamecenter"))
            {
                ChannelString = "oppo";
            }
            else if(Application.identifier.Contains("mi"))
            {
                ChannelString = "xiaomi";
            }
            else if (Application.identifier.Contains("jinli"))
            {
                ChannelString = "jinli";
            }
            else if (Application.identifier.Contains("vivo"))
            {
                ChannelString = "vivo";
            }
            else{
                ChannelString = "huawei";
            }
            
           
            Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", ChannelString);
			Umeng.Analytics.EnableActivityDurationTrack(false);

			// New players start with 200 coins; otherwise the saved value is used.
			if (!PlayerPrefs.HasKey("myCoin"))
			{
				myCoin = 200;
			}
			else
			{
				myCoin = PlayerPrefs.GetInt("myCoin",200);
			}
			started = true;
		}
		if(ChannelString == "xiaomi")
		{
			storeButton.SetActive(true);
		}else if(ChannelString == "IOS")
		{
			moreGameButton.SetActive(true);
		}
		Debug.Log("channel="+ChannelString);

		// Ad setup runs on every Start for these channels, not only on the first.
		if(ChannelString == "oppo" || ChannelString == "vivo")
		{
			AdsManager.InitBanner();
			AdsManager.InitIntl();
		}

	}

	public void GoStore() {
		storePanel.SetActive(true);
	}

	public void GoBack() {
		storePanel.SetActive(false);
	}


	// Update is called once per frame
	void Update () {
	}
}
