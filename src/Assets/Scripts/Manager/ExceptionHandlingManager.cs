/*
 * Shows the error popup with a Korean message only for the type NameErr; any other type does
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExceptionHandlingManager : MonoBehaviour {
    public static ExceptionHandlingManager Instance;
    public GameObject exceptionPopup;
    public Text exceptionText;

    void Awake() {
        Instance = this;
    }

    public void ExceptionType(string type) {
        if (type == "NameErr") {
            exceptionText.text = "다른 이름을 입력해 주세요.";
            exceptionPopup.SetActive(true);
        }
    }
}
