/*
 * Forwards ad requests from Unity scripts to the Android activity. Each static method looks up
 * UnityPlayer's current activity and calls one named Java method on it with the argument 1. The
 * methods share no state, and the class enforces no order of calls between them.
 */
using UnityEngine;

class AdsManager
{
    public static void InitBanner() 
	{
    // The using blocks dispose both the class handle and the activity handle, so each call fetches
    // the activity again rather than keeping it.
    using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
    {
		using (AndroidJavaObject jo = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				// The Java method is looked up by name at call time, and the argument 1 is passed
				// as a Java int.
				jo.Call("AddBannerAds",1);
			}
	}
}
public static void InitIntl() 
	{
    using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
    {
		using (AndroidJavaObject jo = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("InitIntAds",1);
			}
	}
}
public static void SHowIntl() 
	{
    using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
    {
		using (AndroidJavaObject jo = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("ShowInt",1);
			}
	}
}
public static void DestoryBanner() 
	{
    using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
    {
		using (AndroidJavaObject jo = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("DestoryAds",1);
			}
	}
}
public static void LoadVideo() 
	{
    using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
    {
		using (AndroidJavaObject jo = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("LoadingVideo",1);
			}
	}
}
public static void WatchVideo() 
	{
    using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
    {
		using (AndroidJavaObject jo = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("WatchVideo",1);
			}
	}
}
}
