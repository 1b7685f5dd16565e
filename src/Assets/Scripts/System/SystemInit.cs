/*
 * Boots the app from the title scene and handles first-time user setup. Awake caches the launch
 * resolution and subscribes to the AWS_Manager query events. Start then fits the resolution to the
 * platform and aspect ratio and creates the persistent data objects once per process, which also
 * starts in-app purchasing and hides the logo. The remaining methods are UI entry points for the
 * guest nickname path and the Facebook path. Both paths create or link an ID in UserData, post it
 * through brainMgr and set UserData.isDataLoad.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;
using System;
using Mopsicus.Plugins;

using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Net.Sockets;
using Analytics;
using Debug = UnityEngine.Debug;
public class SystemInit : MonoBehaviour {

    public Purchaser _purchaser;
    public GameObject userData;
    public GameObject mapData;
    public GameObject mainState;

    public bool isFpsDisplay;
    public GameObject fpsDisplay;

    public GameObject tltlePanel;

    public TitleSceneChange titleMgr;

    public GameObject logoImage;
    public bool isTest;
    public bool isDev_MapLoad;
    public GameObject[] dev_Object;
    /// <summary>
    /// Screen size captured in Awake; SetScreenSetting compares these cached values, not the live
    /// Screen size, against its size thresholds.
    /// </summary>
    float screenWidth = 0;
    float screenHeight = 0;
    GooglePlayManager googlePlayMgr;
    /// <summary>
    /// Static, so it keeps its value when the scene reloads; Data_Init clears it after the first
    /// run, and later SystemInit instances skip creating the data objects.
    /// </summary>
    private static bool isInit = true;


    public GameObject userInfoInput;
    public GameObject userNicNamePanel;
    public GameObject faceBookLoginPanel;
    public Text nameInput;
    public FaceBookManager FBMgr;

    public BrainPointRankManager brainMgr;
    public GameObject[] screen1859_ObjectSetting;

    [Header("Flurry Settings")]
    [SerializeField]
    private string _iosApiKey = string.Empty;

    [SerializeField]
    private string _androidApiKey = string.Empty;

    /// <summary>
    /// Subscribes to static AWS_Manager events, so the name and ID query results arrive in
    /// userNameQueryEnd and userIdQueryEnd.
    /// </summary>
    void Awake() {

        googlePlayMgr = GetComponent<GooglePlayManager>();
        AWS_Manager.userIdQueryEnd += userIdQueryEnd;
        AWS_Manager.userNameQueryEnd += userNameQueryEnd;
        screenWidth = Screen.width;
        screenHeight = Screen.height;

    }

    void Start() {
      
        // Runs before ServiceInit, so any resolution change is requested before the data objects
        // are created.
        SetScreenSetting();

        Application.targetFrameRate = 60;
        ServiceInit();
        // Indexes 0 and 1 are read, so dev_Object needs at least two entries when isDev_MapLoad is
        // set.
        if (isDev_MapLoad) {
            dev_Object[0].SetActive(true);
            dev_Object[1].SetActive(true);
        }

        if(Application.platform == RuntimePlatform.Android) {
            var iAnalytics = MonoSingleton<Analytics.Flurry>.Instance;
            iAnalytics.SetLogLevel(Analytics.LogLevel.All);
            iAnalytics.StartSession(this._iosApiKey, this._androidApiKey);
            AppsFlyer.init("YOUR_APPSFLYER_DEV_KEY");
            AppsFlyer.setAppID("YOUR_APP_ID");
        }
    }

    void SetScreenSetting () {

        if (Application.platform == RuntimePlatform.WindowsEditor) {
            // Cross-multiplication tests a 9:18.5 portrait ratio. When it matches, the first two
            // screen1859_ObjectSetting entries shift left by 1.03 local units.
            if (Screen.width * 18.5f == Screen.height * 9) {
                Debug.Log("18.5:9 해상도");
                screen1859_ObjectSetting[0].transform.localPosition = new Vector3(-1.03f, 0, 0);
                screen1859_ObjectSetting[1].transform.localPosition = new Vector3(-1.03f, 0, 0);
            }
        }


        if (Application.platform == RuntimePlatform.Android) {

            // A 16:9 portrait screen matches when width*16 equals height*9. For example, 1440x2560
            // gives 23040 on both sides, and since 1440 >= 1280 and 2560 >= 720 it is lowered to
            // 720x1280. A 720x1280 screen fails the width test and keeps its native size in
            // fullscreen.
            if (Screen.width * 16 == Screen.height * 9) {
                if (screenWidth >= 1280 &&
                          screenHeight >= 720) {
                    Screen.SetResolution(720, 1280, true);
                }
                else {
                    Screen.SetResolution(Screen.width, Screen.height, true);
                }
            }
            else if (Screen.width * 4 == Screen.height * 3) {
                if (screenWidth >= 1280 &&
                         screenHeight >= 960) {
                    Screen.SetResolution(960, 1280, true);
                }
                else {
                    Screen.SetResolution(Screen.width, Screen.height, true);
                }
            }
            else if (Screen.width * 18.5f == Screen.height * 9) {

            }

        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer) {

            // The iOS checks follow the same pattern with lower targets: 16:9 gives 640x1136, 3:4
            // gives 768x1024 and 2:3 gives 640x960. Screens below the thresholds keep their native
            // size.
            if (Screen.width * 16 == Screen.height * 9) {
                if (screenWidth >= 1136 &&
                screenHeight > 640) {
                    Screen.SetResolution(640, 1136, true);
                }
                else {
                    Screen.SetResolution(Screen.width, Screen.height, true);
                }
            }
            else if (Screen.width * 4 == Screen.height * 3) {
                if (screenWidth >= 1024 &&
                    screenHeight >= 768) {
                    Screen.SetResolution(768, 1024, true);
                }
                else {
                    Screen.SetResolution(Screen.width, Screen.height, true);
                }
            }
            else if (Screen.width * 3 == Screen.height * 2) {
                if (screenWidth >= 960 &&
                    screenHeight >= 640) {
                    Screen.SetResolution(640, 960, true);
                }
                else {
                    Screen.SetResolution(Screen.width, Screen.height, true);
                }
            }

        }
    }

    void ServiceInit() {
        // In builds, the static isInit gate makes this run once per process. In the editor,
        // Data_Init's own isInit check stops it from repeating.
        if (Application.platform != RuntimePlatform.WindowsEditor && isInit) {
            Data_Init();
        }
        else if (Application.platform == RuntimePlatform.WindowsEditor) {
            Data_Init();
        }
    }
    public void OnPlayerConnected() {
    }

    public void OnPlayerDisconnected() {
    }

    public void UserInfoSetting() {
        userInfoInput.SetActive(true);
    }

    public void UserNameinputText() {
        // The trimmed text is only used to reject blank or whitespace names. The untrimmed text is
        // what gets stored and posted.
        if (!string.IsNullOrEmpty(nameInput.text.Trim())) {
            UserData.Instance.saveData.isFBConnect = false;
            // The order matters: the unique ID must be set before GetUniqueID is read for the post
            // on the next line.
            UserData.SetUniqueID(UserData.Instance.GetUniquKey());
            UserData.SetUserName(nameInput.text);
            brainMgr.TESTHashID_POST(UserData.GetUniqueID(), nameInput.text, UserData.GetUserNation(), string.Empty);
            UI_DataManager.Instance.SetUserInfoSetting();
            userInfoInput.SetActive(false);
            userNicNamePanel.SetActive(false);
            UserData.isDataLoad = true;
        }
        else {
            Debug.Log("이름 오류");
            // A blank name shows the "NameErr" exception UI and leaves both panels open.
            ExceptionHandlingManager.Instance.ExceptionType("NameErr");
        }
    }

    /// <summary>
    /// Type 0 starts Facebook init, and type 1 switches to the nickname panel. Any other value does
    /// nothing.
    /// </summary>
    public void LoginButton (int type) {
        if (type == 0) {
            FBMgr.FBInit();
        }
        else if (type == 1) {
            userNicNamePanel.SetActive(true);
            faceBookLoginPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Handles three cases. With no stored uniqueID, it creates a new Facebook-linked user from the
    /// callback data. An existing guest user gets fbid attached to its stored name and nation. An
    /// already linked user only gets the UI refreshed. Nothing happens when isLogin is false.
    /// </summary>
    public void FaceBookLoginCallBack (bool isLogin, string name, string nation, string fbid)
    {
        if (isLogin)
        {

            if (string.IsNullOrEmpty(UserData.Instance.saveData.uniqueID))
            {
                UserData.Instance.saveData.isFBConnect = true;
                UserData.SetUniqueID(UserData.Instance.GetUniquKey());
                UserData.SetUserName(name);
                brainMgr.TESTHashID_POST(UserData.GetUniqueID(), name, nation, fbid);
                AWS_Manager.Instance.S3_FB_UserIDSave(fbid);
                userInfoInput.SetActive(false);
            }
            else if (!UserData.Instance.saveData.isFBConnect)
            {
                UserData.Instance.saveData.isFBConnect = true;
                brainMgr.TESTHashID_POST(UserData.GetUniqueID(), UserData.GetUserName(), UserData.GetUserNation(), fbid);
                AWS_Manager.Instance.S3_FB_UserIDSave(fbid);
                brainMgr.FaceBookLoginButtonSetting();
            }
            UI_DataManager.Instance.SetUserInfoSetting();
            UserData.isDataLoad = true;
            FBMgr.OptionFBLoginCheck();
        }

    }


    private bool isSpecialTextCheck(string text)
    {
        // IsMatch returns true if the text contains any one character from the class, for example
        // "a@b".
        string SPECIAL_TEXT_REGEX = @"[~!@\#$%^&*\()\=+|\\/:;?""<>']";
        Regex regex = new Regex(SPECIAL_TEXT_REGEX);
        return regex.IsMatch(text);
    }

    void Data_Init() {
        if (isInit) {
            // Instantiated clones are renamed, so they get fixed names instead of the "(Clone)"
            // suffix.
            GameObject userDataObj = Instantiate(userData);
            GameObject mapDataObj = Instantiate(mapData);
            GameObject mainStateObj = Instantiate(mainState);
            userDataObj.name = "UserData";
            mapDataObj.name = "MapData";
            mainStateObj.name = "MainState";

            if (isFpsDisplay) {
                GameObject fpsObj = Instantiate(fpsDisplay);
                fpsObj.name = "FPS_Display";
            }

            isInit = false;
            StartCoroutine(LogoOff());

        }
    }

    /// <summary>
    /// Starts purchasing immediately in the same frame and hides the logo 1.5 seconds later.
    /// </summary>
    IEnumerator LogoOff() {
        AllSystemInit();
        yield return new WaitForSeconds(1.5f);
        logoImage.SetActive(false);
    }

    private void AllSystemInit() {
        // Test mode skips in-app purchase initialization.
        if (isTest) return;
        _purchaser.InAppPurchaserInit();
    }
    public void NameDBCheck() {
        AWS_Manager.Instance.Name_Check(nameInput.text);
    }

    /// <summary>
    /// A true result shows the "NameErr" exception, and a false result takes no action here.
    /// </summary>
    private void userNameQueryEnd(bool isUserNameCheck) {
        if (isUserNameCheck) {
            ExceptionHandlingManager.Instance.ExceptionType("NameErr");
        }
    }
    public void DB_IdCheck() {
        AWS_Manager.Instance.ID_Check(UserData.GetUniqueID());
    }

    /// <summary>
    /// A true result stops here. A false result makes AWS_Manager set up the user info in the
    /// database.
    /// </summary>
    private void userIdQueryEnd(bool isUserIdCheck) {
        if (isUserIdCheck) {
            return;
        }
        AWS_Manager.Instance.UserInfo_DBSetting();
    }

    /// <summary>
    /// Because of the Conditional attribute, calls to this method are compiled only when
    /// UNITY_EDITOR is defined.
    /// </summary>
    [Conditional("UNITY_EDITOR")]
    private void Assert(bool condition, string message, UnityEngine.Object context) {
        if (condition) return;
    }

    [Conditional("UNITY_EDITOR")]
    private void AssertNotNull(object target, string message, UnityEngine.Object context) {

    }

}
