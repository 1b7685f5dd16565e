// Stand-ins of the analytics plug-ins (Flurry, AppsFlyer): they only write what they are told.
using UnityEngine;

namespace Analytics {
    public enum LogLevel { All }

    public class MonoSingleton<T> where T : new() {
        public static readonly T Instance = new T();
    }

    public class Flurry {
        public void SetLogLevel(LogLevel level) {
            Debug.Log("Flurry log level " + level);
        }

        public void StartSession(string iosApiKey, string androidApiKey) {
            Debug.Log("Flurry session started");
        }
    }
}

public static class AppsFlyer {
    public static void init(string devKey) {
        Debug.Log("AppsFlyer init " + devKey);
    }

    public static void setAppID(string appID) {
        Debug.Log("AppsFlyer app ID " + appID);
    }
}

namespace Mopsicus.Plugins {
}
