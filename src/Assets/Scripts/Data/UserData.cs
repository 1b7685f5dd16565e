/*
 * Keeps the player's save data in one UserData instance behind static accessors; Awake stores the
 * latest added instance, so every accessor except GetUserNation throws NullReferenceException
 * until a UserData component exists.
 */
using System;
using System.Globalization;
using UnityEngine;

[Serializable]
public class SaveData {
    public string uniqueID;
    public string userName;
    public bool isFBConnect;
}

public class UserData : MonoBehaviour {
    public static UserData Instance;
    public static bool isDataLoad;
    public SaveData saveData = new SaveData();

    void Awake() {
        Instance = this;
    }

    public string GetUniquKey() {
        // The N format gives 32 hex digits without hyphens, and each call makes a new key.
        return Guid.NewGuid().ToString("N");
    }

    public static void SetUniqueID(string uniqueID) {
        Instance.saveData.uniqueID = uniqueID;
    }

    public static string GetUniqueID() {
        return Instance.saveData.uniqueID;
    }

    public static void SetUserName(string userName) {
        Instance.saveData.userName = userName;
    }

    public static string GetUserName() {
        return Instance.saveData.userName;
    }

    public static string GetUserNation() {
        // Comes from the machine's current region, e.g. KR, not from the save.
        return RegionInfo.CurrentRegion.TwoLetterISORegionName;
    }
}
