/*
 * An empty component; it only sits on the System object.
 */
using UnityEngine;

public class GooglePlayManager : MonoBehaviour {
}
