/*
 * xUnit tests that drive the title scene the way the player stub does: build it with
 * TitleScene.Load, send Start to System, send button messages by name, then read UserData, the
 * manager singletons and the stub services. The stub services and UserData.isDataLoad are static,
 * so rows from one test stay visible to later ones, and the assertions look rows up by the current
 * unique ID instead of counting them.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TitleSceneTests {
    static SystemInit StartTitle() {
        // Sets the private static isInit field by reflection; if it is renamed, GetField returns
        // null and SetValue throws.
        typeof(SystemInit).GetField("isInit", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
        SystemInit systemInit = TitleScene.Load();
        systemInit.gameObject.SendMessage("Start");
        return systemInit;
    }

    static void SignUp(SystemInit systemInit, string name) {
        systemInit.nameInput.text = name;
        systemInit.gameObject.SendMessage("UserNameinputText");
    }

    static void FacebookLogIn(SystemInit systemInit, string user) {
        // FB_USER stays set for later tests; null clears it, so the stub reports a failed sign-in.
        Environment.SetEnvironmentVariable("FB_USER", user);
        systemInit.gameObject.SendMessage("LoginButton", 0);
    }

    [Fact]
    public void StartUpFitsScreenMakesPrefabsAndStartsStore() {
        Application.platform = RuntimePlatform.IPhonePlayer;
        Screen.width = 1536;
        Screen.height = 2048;
        SystemInit systemInit = StartTitle();
        // 768 is half of 1536, the width the test sets for this platform.
        Assert.Equal(768, Screen.width);
        Assert.Equal("UserData", UserData.Instance.gameObject.name);
        Assert.NotSame(systemInit.userData, UserData.Instance.gameObject);
        Assert.False(systemInit.logoImage.activeSelf);
        Assert.True(systemInit._purchaser.isInitialized);
    }

    [Fact]
    public void NicknameSignUpRefusesBlankNameThenSignsUp() {
        SystemInit systemInit = StartTitle();
        systemInit.gameObject.SendMessage("LoginButton", 1);
        // A name of only spaces must be refused: popup shown, panel kept open, no name saved.
        SignUp(systemInit, "  ");
        Assert.True(ExceptionHandlingManager.Instance.exceptionPopup.activeSelf);
        Assert.True(systemInit.userNicNamePanel.activeSelf);
        Assert.Null(UserData.GetUserName());

        SignUp(systemInit, "Alice");
        Assert.Equal("Alice", UI_DataManager.Instance.userNameText.text);
        Assert.Contains(RankServer.users, user => user[0] == UserData.GetUniqueID() && user[1] == "Alice");
        Assert.False(systemInit.userNicNamePanel.activeSelf);
        Assert.True(UserData.isDataLoad);
    }

    [Fact]
    public void FacebookSignsUpNewPlayerOnlyWhenSignedIn() {
        SystemInit systemInit = StartTitle();
        FacebookLogIn(systemInit, null);
        Assert.Null(UserData.GetUniqueID());

        FacebookLogIn(systemInit, "1001,Bora,KR");
        Assert.Equal("Bora", UI_DataManager.Instance.userNameText.text);
        Assert.Equal(UserData.GetUniqueID(), AWS.s3Bucket["1001"]);
        Assert.False(systemInit.FBMgr.optionFBLoginButton.activeSelf);
    }

    [Fact]
    public void FacebookConnectsNicknamePlayerKeepingName() {
        SystemInit systemInit = StartTitle();
        SignUp(systemInit, "Chul");
        // The nickname must survive even though Facebook supplies the name Other.
        FacebookLogIn(systemInit, "2002,Other,US");
        Assert.Equal("Chul", UserData.GetUserName());
        Assert.Equal(UserData.GetUniqueID(), AWS.s3Bucket["2002"]);
        Assert.False(systemInit.brainMgr.faceBookLoginButton.activeSelf);
        Assert.False(systemInit.FBMgr.optionFBLoginButton.activeSelf);
    }

    [Fact]
    public void UserTableStoresNewPlayerAndFindsTakenName() {
        SystemInit systemInit = StartTitle();
        SignUp(systemInit, "Dami");
        systemInit.gameObject.SendMessage("DB_IdCheck");
        UserData.SetUserName("Renamed");
        // A second check after a rename must leave the stored row at Dami, so an existing ID is
        // not rewritten.
        systemInit.gameObject.SendMessage("DB_IdCheck");
        Assert.Equal("Dami", AWS.userTable[UserData.GetUniqueID()][0]);

        systemInit.nameInput.text = "Eun";
        systemInit.gameObject.SendMessage("NameDBCheck");
        Assert.False(ExceptionHandlingManager.Instance.exceptionPopup.activeSelf);
        systemInit.nameInput.text = "Dami";
        systemInit.gameObject.SendMessage("NameDBCheck");
        Assert.True(ExceptionHandlingManager.Instance.exceptionPopup.activeSelf);
    }
}
