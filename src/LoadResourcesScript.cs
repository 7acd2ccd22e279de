/*
 * At startup, picks a localization text asset from Resources named after the system language,
 * falls back to the Chinese asset when that one is missing, and hands the result to
 * LocalizeHelper.
 */
using UnityEngine;
using AssemblyCSharp.Helper;

public class LoadResourcesScript : MonoBehaviour {

	// Use this for initialization
	void Start () {

        LoadLanguage();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void LoadLanguage()
    {
        string lang_name = Application.systemLanguage.ToString();

        // 保存在Resources里的文件不用写后缀名
        string path = "Languages/" + Application.systemLanguage.ToString();

        // With English as the system language this loads Languages/English; a missing asset yields
        // null.
        TextAsset ta = (TextAsset)Resources.Load(path);
        if (ta == null)
        {
            // 如果读取的语言(如French/Russian/Italian)不存在，就加载中文
            lang_name = "Chinese";
            ta = (TextAsset)Resources.Load("Languages/Chinese");

            // 如果本地化中文文件(Chinese.xml)不存在
            if (ta == null)
            {
                Debug.LogError("load language error!");
                return;
            }
        }

        LocalizeHelper.CurrentLanguage = ta;
        LocalizeHelper.LoadTranslation(ref lang_name, ta);
    }
}
