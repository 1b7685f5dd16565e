/*
 * Adds player rows to the rank server and shows its Facebook login button only while the save says
 * Facebook is not connected.
 */
using UnityEngine;

public class BrainPointRankManager : MonoBehaviour {
    public GameObject faceBookLoginButton;

    public void TESTHashID_POST(string hashID, string name, string nation, string fbid) {
        RankServer.users.Add(new[] { hashID, name, nation, fbid });
        Debug.Log("Rank POST " + hashID + " " + name + " " + nation + " " + fbid);
    }

    public void FaceBookLoginButtonSetting() {
        faceBookLoginButton.SetActive(!UserData.Instance.saveData.isFBConnect);
    }
}
