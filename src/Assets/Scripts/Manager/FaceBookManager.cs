/*
 * Starts Facebook sign-in with SystemInit's callback and hides the option login button once the
 * save is Facebook-connected.
 */
using UnityEngine;

public class FaceBookManager : MonoBehaviour {
    public SystemInit systemInit;
    public GameObject optionFBLoginButton;

    public void FBInit() {
        FB.LogIn(systemInit.FaceBookLoginCallBack);
    }

    public void OptionFBLoginCheck() {
        optionFBLoginButton.SetActive(!UserData.Instance.saveData.isFBConnect);
    }
}
