/*
 * Builds the title scene in code: one System object carries every manager component plus
 * SystemInit, and the objects and UI texts those components expect are created and wired into
 * their fields before Load returns. Each component is added before its fields are set, so an Awake
 * that runs on AddComponent sees them unset. Callers then send Start to System, as the tests and
 * the player stub do.
 */
using UnityEngine;
using UnityEngine.UI;

public static class TitleScene {
    public static SystemInit Load() {
        GameObject system = new GameObject("System");
        system.AddComponent<AWS_Manager>();
        UI_DataManager uiData = system.AddComponent<UI_DataManager>();
        ExceptionHandlingManager exception = system.AddComponent<ExceptionHandlingManager>();
        system.AddComponent<GooglePlayManager>();
        SystemInit systemInit = system.AddComponent<SystemInit>();
        // The purchaser, Facebook and rank managers are handed to SystemInit through its fields
        // while also sitting on System, so a SendMessage to System reaches them as well.
        systemInit._purchaser = system.AddComponent<Purchaser>();
        systemInit.FBMgr = system.AddComponent<FaceBookManager>();
        systemInit.brainMgr = system.AddComponent<BrainPointRankManager>();

        systemInit.userData = new GameObject("UserData");
        systemInit.userData.AddComponent<UserData>();
        systemInit.mapData = new GameObject("MapData");
        systemInit.mainState = new GameObject("MainState");
        systemInit.fpsDisplay = new GameObject("FPS_Display");
        systemInit.logoImage = new GameObject("Logo");
        systemInit.dev_Object = new[] { new GameObject("DevObject1"), new GameObject("DevObject2") };
        systemInit.screen1859_ObjectSetting = new[] { new GameObject("Screen1859_1"), new GameObject("Screen1859_2") };
        systemInit.userInfoInput = new GameObject("UserInfoInput");
        systemInit.userInfoInput.SetActive(false);
        systemInit.userNicNamePanel = new GameObject("NickNamePanel");
        systemInit.userNicNamePanel.SetActive(false);
        systemInit.faceBookLoginPanel = new GameObject("FaceBookLoginPanel");
        systemInit.nameInput = new GameObject("NameInput").AddComponent<Text>();
        uiData.userNameText = new GameObject("UserNameText").AddComponent<Text>();
        exception.exceptionPopup = new GameObject("ExceptionPopup");
        exception.exceptionPopup.SetActive(false);
        exception.exceptionText = new GameObject("ExceptionText").AddComponent<Text>();
        systemInit.brainMgr.faceBookLoginButton = new GameObject("RankFBLoginButton");
        // The back reference lets FBInit pass the Facebook result to
        // SystemInit.FaceBookLoginCallBack, so it must be set before FBInit runs.
        systemInit.FBMgr.systemInit = systemInit;
        systemInit.FBMgr.optionFBLoginButton = new GameObject("OptionFBLoginButton");
        return systemInit;
    }
}
