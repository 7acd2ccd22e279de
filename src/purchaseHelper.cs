/*
 * Shows the out-of-lives alert through one shared, lazily created instance.
 */
using UnityEngine;

public class purchaseHelper{

	private purchaseHelper(){
	}

	private static purchaseHelper instance=null;

	public static purchaseHelper Instance{
		get{

			if(instance==null){
				instance=new purchaseHelper();
			}
			return instance;
		}
	}



	/// <summary>
	/// Does no lives check itself; callers decide when to show the alert.
	/// </summary>
	public void LivesIsLimited(){
		EtceteraAndroid.showAlert(AlertDialogManager.Type.LIFE_NOT_ENOUGH);
	}
}
