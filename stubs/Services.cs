// Stand-ins of the outside services: the app store, the ranking server, Facebook sign-in and AWS.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Purchaser : MonoBehaviour {
    public bool isInitialized;

    public void InAppPurchaserInit() {
        isInitialized = true;
        Debug.Log("Store ready, nothing bought");
    }
}

public static class RankServer {
    public static List<string[]> users = new List<string[]>();
}

public static class FB {
    /// <summary>
    /// Takes the player from FB_USER as id,name,nation instead of a Facebook dialog; unset means
    /// failure.
    /// </summary>
    public static void LogIn(Action<bool, string, string, string> onResult) {
        string user = Environment.GetEnvironmentVariable("FB_USER");
        if (string.IsNullOrEmpty(user)) {
            onResult(false, null, null, null);
            return;
        }
        string[] profile = user.Split(',');
        onResult(true, profile[1], profile[2], profile[0]);
    }
}

public static class AWS {
    public static Dictionary<string, string[]> userTable = new Dictionary<string, string[]>();
    public static Dictionary<string, string> s3Bucket = new Dictionary<string, string>();
}
