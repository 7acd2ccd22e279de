/*
 * Dialog kinds passed to EtceteraAndroid.showAlert, with fixed values from one to five.
 */
using UnityEngine;

public class AlertDialogManager {

    // 弹出框类型 buylives,exit
    public enum Type{
        LIFE_NOT_ENOUGH=1,
        LEAVE_GAME=2,
		GOTO_WELCOME=3,
		GOTO_MAP=4,
		GOTO_CHAPTER=5,
    };
}
