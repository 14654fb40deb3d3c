/*
 * Runs the coin store panel. It shows MainMenu.myCoin, and BuyCoin asks the current Android
 * activity to start a payment. UpdateCoin adds the remembered amount to the balance, refreshes the
 * label and saves the new total to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class StorePanel : MonoBehaviour {

	public Text myCoin;

	int buyCoin = 0;

	// Use this for initialization
	void Start () {
        // The 2.1 check comes first, so the tallest screens get an 80-unit shift instead of 60.
        if (((float)Screen.height / Screen.width) > 2.1)
        {
            GameObject.Find("backButton").transform.position += new Vector3(80, 0, 0);
            GameObject.Find("coinIcon").transform.position += new Vector3(-80, 0, 0);
        }else if(((float)Screen.height / Screen.width) > 1.89)
        {
            GameObject.Find("backButton").transform.position += new Vector3(60, 0, 0);
            GameObject.Find("coinIcon").transform.position += new Vector3(-60, 0, 0);
        }
        myCoin.text = MainMenu.myCoin + "";
    }
	
	// Update is called once per frame
	void Update () {
		
	}

	public void BuyCoin(int coin) {
		// The amount is remembered for UpdateCoin, which is called separately; calling it twice
		// adds the amount twice.
		buyCoin = coin;
		// Gets the current activity from UnityPlayer and calls its doPay method with the coin
		// amount; the using blocks release the Java references.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("doPay",coin);//平台中定义的注册调用的方法              
			}
		};  
	}

	public void UpdateCoin() {
		MainMenu.myCoin += buyCoin;
		myCoin.text = MainMenu.myCoin + "";
		PlayerPrefs.SetInt("myCoin",MainMenu.myCoin);
	}
}
