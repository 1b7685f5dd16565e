/*
 * Copies the saved user name into the name label, which must be wired first.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_DataManager : MonoBehaviour {
    public static UI_DataManager Instance;
    public Text userNameText;

    void Awake() {
        Instance = this;
    }

    public void SetUserInfoSetting() {
        userNameText.text = UserData.GetUserName();
    }
}
