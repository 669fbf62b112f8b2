using UnityEngine;

public class FortGameGUI : MonoBehaviour {    
	
	int w;
	int h;

	// Use this for initialization
	void Start () {
        // Screen size is read only once, so the label ignores later window resizes.
        w = Screen.width;
        h = Screen.height;
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnGUI()
    {

        GUI.Label(new Rect(0.05f * w, 0.05f * h, 0.2f * w, 0.1f * h), "Enemies killed: " + AppLevelData.Instance.Killed);
    }
}
