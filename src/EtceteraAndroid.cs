using UnityEngine;
using System.Runtime.InteropServices;

public class EtceteraAndroid
{
    #region private members
    static AndroidJavaObject _plugin;
    static bool HasSetAlipayNotifyUrl;

    #endregion
    #region Native DllImport
	[DllImport("libtaqugame.so")]
	private static extern void BuyLives(string price);
	[DllImport("libtaqugame.so")]
    private static extern void checkVersion();
	[DllImport("libtaqugame.so")]
    private static extern void LevelPass(string level);
	[DllImport("libtaqugame.so")]
    private static extern void OperationChoose(string flag);

    #endregion

	
	static EtceteraAndroid() 
	{
        // Only need for native calls
        if (Application.platform != RuntimePlatform.Android)
            return;
        _plugin = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
	}
	
    #region Public Extra Game

	public static void StartBuyLives(int price)
	{
        if (Application.platform != RuntimePlatform.Android)
            return;
        Debug.Log("begin StartBuyLives");
		BuyLives(price.ToString());
        Debug.Log("end StartBuyLives");
	}

    public static void VersionCheck()
    {
        #if UNITY_ANDROID
        if (Application.platform != RuntimePlatform.Android)
            return;
        checkVersion();
        #endif
    }

    // 选择操作方式(true:摇杆 fales:方向键)
    public static void RockerChoose(bool flag)
    {
        #if UNITY_ANDROID
        if (Application.platform != RuntimePlatform.Android)
            return;
        if (flag)
        {
            OperationChoose("1"); // 摇杆
        }
        else
        {
            OperationChoose("0"); // 方向键
        }

        #endif
    }

    public static void PassLevel(int Chapter, int Level)
    {
        if (Application.platform != RuntimePlatform.Android)
            return;
        string chapterText = string.Format("{0:00}", Chapter);
        string levelText = string.Format("{0:00}", Level);

        LevelPass(chapterText + "_" + levelText);

    }

    public static void StartGame()
    {
        if (Application.platform != RuntimePlatform.Android)
            return;
        LevelPass("START");
    }


    public static void GotoRecovery()
    {
        if (Application.platform != RuntimePlatform.Android)
            return;
        LevelPass("RECOVERY");
    }

	public static void showAlert(AlertDialogManager.Type type)
	{
		// Only need for native calls
		if (Application.platform != RuntimePlatform.Android)
			return ;
		_plugin.Call("showAlert", (int)type);
	}
    #endregion
    
}
