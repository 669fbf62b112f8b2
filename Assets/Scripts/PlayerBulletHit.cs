/*
 * Accumulates damage passed to SubtractHealth and draws a health bar whose width shrinks as the
 * total nears maxCollision. OnGUI clamps the total once the bar would reach zero width. It then
 * picks the normal or low colour style.
 */
using UnityEngine;

public class PlayerBulletHit : MonoBehaviour {
	private int total_collision = 0  ;
	/// <summary>
	/// Damage total that empties the bar.
	/// </summary>
	private int maxCollision = 50000;

	public GUIStyle health_bg;
	public GUIStyle health_color;
	public GUIStyle health_low_color;

	// Use this for initialization
	void Start () {

		health_bg.normal.background =Resources.Load("healthBar_bg")as Texture2D;
		health_color.normal.background =Resources.Load("health_color")as Texture2D;
		health_low_color.normal.background =Resources.Load("health_low")as Texture2D;

	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// The fractional part of the damage is dropped by the int cast, so 2.9 adds 2.
	/// </summary>
	void SubtractHealth (float damage){
		total_collision += (int )damage;
	}

	void OnGUI() {

		// Bar width is 0.4W × (1 − total / max). Once that drops to zero or below, the total is
		// pinned at max, which holds the width at exactly zero.
		if(0.4f*Screen.width-0.4f*Screen.width*total_collision/maxCollision<=0)
		{
			total_collision=maxCollision;
		}

		GUI.Box(new Rect(0.34f*Screen.width,0.89f*Screen.height,0.42f*Screen.width,0.091f*Screen.height),"",health_bg);
		// The colour depends on the raw total, not the bar fraction. Above 70 damage the low style
		// is used, even though the bar is still nearly full. For example, on a 1000-wide screen a
		// total of 25000 gives a 200-wide bar.
		if(total_collision <= 70)
				{
						GUI.Box (new Rect (0.35f*Screen.width, 0.9f*Screen.height, 0.4f*Screen.width-0.4f*Screen.width*total_collision/maxCollision, 0.07f*Screen.height), "",health_color);

				} else {

						GUI.Box (new Rect (0.35f*Screen.width, 0.9f*Screen.height, 0.4f*Screen.width-0.4f*Screen.width*total_collision/maxCollision, 0.07f*Screen.height), "", health_low_color);

				}
				
		} 
		

}
