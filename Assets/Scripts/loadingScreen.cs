/*
 * Shows a full-screen loading texture while Update polls for the chosen level's scene. It loads
 * that scene once the stream progress reports it is fully available. The level number comes from
 * the "startLevel" key that the menu writes.
 */
using UnityEngine;

public class loadingScreen : MonoBehaviour {

	public Texture loading;
	public int w;
	public int h;

	// Use this for initialization
	void Start () {
			w= Screen.width;
		 	h= Screen.height;
	}
	
	// Update is called once per frame
	void Update () {

		// Each index from 1 to 7 maps to one named scene. A missing key yields 0, which matches no
		// branch, so the screen stays up.
		int index = PlayerPrefs.GetInt ("startLevel");
		if (index == 1) {
			// Progress of exactly 1 means the scene is ready. Until then this check repeats every
			// frame.
			if (Application.GetStreamProgressForLevel("bottle 1" ) == 1)
			{
			Application.LoadLevel ("bottle 1");
			}
		}
		if (index == 2) {
			if (Application.GetStreamProgressForLevel("bottle 2" ) == 1)
			{
				Application.LoadLevel ("bottle 2");
			}
		}

		if (index == 3) {
			if (Application.GetStreamProgressForLevel("bottle 3" ) == 1)
			{
				Application.LoadLevel ("bottle 3");
			}
		}

		if (index == 4) {
			if (Application.GetStreamProgressForLevel("bottle 4" ) == 1)
			{
				Application.LoadLevel ("bottle 4");
			}
		}
		if (index == 5) {
			if (Application.GetStreamProgressForLevel("bottle 5" ) == 1)
			{

				Application.LoadLevel ("bottle 5");
			}
		}
		
		if (index == 6) {
			if (Application.GetStreamProgressForLevel("bottle 8" ) == 1)
			{
				
				Application.LoadLevel ("bottle 8");
			}
		}
		if (index == 7) {
			if (Application.GetStreamProgressForLevel("bottle 7" ) == 1)
			{
				
				Application.LoadLevel ("bottle 7");
			}
		}
		
		}
	void OnGUI(){
			// Drawn on every GUI pass until the target scene replaces this one.
			GUI.DrawTexture(new Rect(0,0, Screen.width,Screen.height),loading);
				}
	}
