/*
 * Checks and writes the user table and S3 bucket: the checks answer only through static events,
 * which need a subscriber or the call throws, and the writes take the current player from
 * UserData.
 */
using System;
using System.Linq;
using UnityEngine;

public class AWS_Manager : MonoBehaviour {
    public static AWS_Manager Instance;
    public static event Action<bool> userIdQueryEnd;
    public static event Action<bool> userNameQueryEnd;

    void Awake() {
        Instance = this;
    }

    public void Name_Check(string name) {
        // Matches exactly against the first element of each row, where UserInfo_DBSetting stores
        // the name.
        userNameQueryEnd(AWS.userTable.Values.Any(user => user[0] == name));
    }

    public void ID_Check(string uniqueID) {
        userIdQueryEnd(AWS.userTable.ContainsKey(uniqueID));
    }

    public void UserInfo_DBSetting() {
        AWS.userTable[UserData.GetUniqueID()] = new[] { UserData.GetUserName(), UserData.GetUserNation() };
        Debug.Log("DynamoDB user " + UserData.GetUniqueID() + " " + UserData.GetUserName());
    }

    public void S3_FB_UserIDSave(string fbid) {
        AWS.s3Bucket[fbid] = UserData.GetUniqueID();
        Debug.Log("S3 fbid " + fbid);
    }
}
