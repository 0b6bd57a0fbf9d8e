using UnityEngine;

public class MouseLock : MonoBehaviour {
	public static bool pause;

	// Statics survive a reload, so each run starts unpaused.
	void Start () {
		pause = false;
	}

	// The cursor stays locked during play and is freed while paused.
	void Update () {
		Screen.lockCursor = !pause;
	}
}
