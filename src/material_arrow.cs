/*
 * Recolours this object's renderer every frame to show progress through the current level. Start
 * sets the first material. Update reads the level from the "scene" PlayerPrefs key that
 * game_manger writes in Awake, checks the static flags of station_script, and assigns an entry
 * from mat. Within each level block a base material is set first and every true flag then assigns
 * its own entry in turn, so the last true flag in the list decides what is shown.
 */
using UnityEngine;

public class material_arrow : MonoBehaviour {

	/// <summary>
	/// Set in the Inspector. Indices 0 to 6 are read, and a shorter array throws
	/// IndexOutOfRangeException when a block reaches a missing index.
	/// </summary>
	public Material[] mat;
	private Renderer rend;
	// Use this for initialization
	void Start () {
	
		// Cached once, so the Renderer must be on the same object; Update uses it without a null
		// check.
		rend = GetComponent <Renderer>();
		rend.enabled = true;
		// sharedMaterial points the renderer at the asset itself, whereas material would make a
		// per-object copy.
		rend.sharedMaterial = mat[0];
	}
	
	// Update is called once per frame
	void Update () {
	
		// The key is read from PlayerPrefs on every check in every frame. For a level outside 1 to
		// 13 no block matches, and the last assigned material stays.
		if (PlayerPrefs.GetInt ("scene") == 1) {
			rend.sharedMaterial = mat [0];
			// Example: level 1 shows mat[0] until d1 becomes true, then mat[1].
			if(station_script.d1)
			{
				rend.sharedMaterial = mat [1];
			}
		}
		
		if (PlayerPrefs.GetInt ("scene") == 2) {
			// The base is reassigned every frame, so if the flags are cleared the object returns
			// to it on the next frame.
			rend.sharedMaterial = mat [3];
			if(station_script.p2_p1)
			{
				rend.sharedMaterial = mat [4];
			}	
			
			if(station_script.p2_p2)
			{
				rend.sharedMaterial = mat [5];
			}
		}
		
		if (PlayerPrefs.GetInt ("scene") == 3) {
			rend.sharedMaterial = mat [6];
			if(station_script.p3_1)
			{
				rend.sharedMaterial = mat [0];
			}
			if(station_script.p3_2)
			{
				rend.sharedMaterial = mat [1];
			}
			if(station_script.p3_3)
			{
				rend.sharedMaterial = mat [2];
			}
			
		}
		
		if (PlayerPrefs.GetInt ("scene") == 4) {
			rend.sharedMaterial = mat [3];
			if(station_script.p4_1)
			{
				rend.sharedMaterial = mat [4];
			}
			
			if(station_script.p4_2)
			{
				rend.sharedMaterial = mat [5];
			}
			
			if(station_script.p4_3)
			{
				rend.sharedMaterial = mat [6];
			}
			
			if(station_script.p4_4)
			{
				rend.sharedMaterial = mat [0];
			}
		}
		
		if (PlayerPrefs.GetInt ("scene") == 5) {
			rend.sharedMaterial = mat [1];
			if(station_script.p5_1)
			{
				rend.sharedMaterial = mat [2];
			}
			
			if(station_script.p5_2)
			{
				rend.sharedMaterial = mat [3];
			}
			
			if(station_script.p5_3)
			{
				rend.sharedMaterial = mat [4];
			}
			
			if(station_script.p5_4)
			{
				rend.sharedMaterial = mat [5];
			}
			
			if(station_script.p5_5)
			{
				rend.sharedMaterial = mat [6];
			}
		} 
		
		if (PlayerPrefs.GetInt ("scene") == 6) {
			rend.sharedMaterial = mat [0];
			if(station_script.p6_1)
			{
				rend.sharedMaterial = mat [1];
			}
			if(station_script.p6_2)
			{
				rend.sharedMaterial = mat [2];
			}
			
			if(station_script.p6_3)
			{
				rend.sharedMaterial = mat [3];
			}
			
			if(station_script.p6_4)
			{
				rend.sharedMaterial = mat [4];
			}
			
			if(station_script.p6_5)
			{
				rend.sharedMaterial = mat [5];
			}
			if(station_script.p6_6)
			{
				rend.sharedMaterial = mat [6];
			}
		}
		
		// Example: with p7_1, p7_2 and p7_3 all true, the three assignments run in order and
		// mat[4] stays; with only p7_1 and p7_2 true, the result is mat[3].
		if (PlayerPrefs.GetInt ("scene") == 7) {
			rend.sharedMaterial = mat [0];
			if(station_script.p7_1)
			{
				rend.sharedMaterial = mat [1];
			}
			if(station_script.p7_2)
			{
				rend.sharedMaterial = mat [3];
			}
			
			if(station_script.p7_3)
			{
				rend.sharedMaterial = mat [4];
			}
			
			if(station_script.p7_4)
			{
				rend.sharedMaterial = mat [2];
			}
			
			if(station_script.p7_5)
			{
				rend.sharedMaterial = mat [5];
			}
			if(station_script.p7_6)
			{
				rend.sharedMaterial = mat [6];
			}
			if(station_script.p7_7)
			{
				rend.sharedMaterial = mat [3];
			}
		}
		
		
		
		// Order matters more than index here: p8_5 and p8_7 both give mat[1], so the material
		// alone does not show which flag was reached.
		if (PlayerPrefs.GetInt ("scene") == 8) {
			rend.sharedMaterial = mat [5];
			if(station_script.p8_1)
			{
				rend.sharedMaterial = mat [6];
			}
			if(station_script.p8_2)
			{
				rend.sharedMaterial = mat [3];
			}
			
			if(station_script.p8_3)
			{
				rend.sharedMaterial = mat [4];
			}
			
			if(station_script.p8_4)
			{
				rend.sharedMaterial = mat [2];
			}
			
			if(station_script.p8_5)
			{
				rend.sharedMaterial = mat [1];
			}
			if(station_script.p8_6)
			{
				rend.sharedMaterial = mat [0];
			}
			if(station_script.p8_7)
			{
				rend.sharedMaterial = mat [1];
			}
			if(station_script.p8_8)
			{
				rend.sharedMaterial = mat [4];
			}
			
		}
		
		if (PlayerPrefs.GetInt ("scene") == 9) {
			rend.sharedMaterial = mat [0];
			if(station_script.p9_1)
			{
				rend.sharedMaterial = mat [1];
			}
			if(station_script.p9_2)
			{
				rend.sharedMaterial = mat [2];
			}
			
			if(station_script.p9_3)
			{
				rend.sharedMaterial = mat [3];
			}
			
			if(station_script.p9_4)
			{
				rend.sharedMaterial = mat [6];
			}
			
			if(station_script.p9_5)
			{
				rend.sharedMaterial = mat [5];
			}
			if(station_script.p9_6)
			{
				rend.sharedMaterial = mat [0];
			}
			if(station_script.p9_7)
			{
				rend.sharedMaterial = mat [4];
			}
			if(station_script.p9_8)
			{
				rend.sharedMaterial = mat [3];
			}
			if(station_script.p9_9)
			{
				rend.sharedMaterial = mat [5];
			}
			
		}
		
		// If p10_4 is the last true flag, the base mat[0] is shown again, so the material can
		// match the starting one.
		if (PlayerPrefs.GetInt ("scene") == 10) {
			
			rend.sharedMaterial = mat [0];
			if(station_script.p10_1)
			{
				rend.sharedMaterial = mat [1];
			}
			if(station_script.p10_2)
			{
				rend.sharedMaterial = mat [2];
			}
			
			if(station_script.p10_3)
			{
				rend.sharedMaterial = mat [3];
			}
			
			if(station_script.p10_4)
			{
				rend.sharedMaterial = mat [0];
			}
			
			if(station_script.p10_5)
			{
				rend.sharedMaterial = mat [5];
			}
			if(station_script.p10_6)
			{
				rend.sharedMaterial = mat [6];
			}
			if(station_script.p10_7)
			{
				rend.sharedMaterial = mat [5];
			}
			if(station_script.p10_8)
			{
				rend.sharedMaterial = mat [4];
			}
			if(station_script.p10_9)
			{
				rend.sharedMaterial = mat [3];
			}
			
			if(station_script.p10_10)
			{
				rend.sharedMaterial = mat [5];
			}
		}
		// Example: with p11_1 and p11_2 true, the result is mat[0], the same as the base.
		if (PlayerPrefs.GetInt ("scene") == 11) {
			rend.sharedMaterial = mat [0];
			if(station_script.p11_1)
			{
				rend.sharedMaterial = mat [1];
			}
			if(station_script.p11_2)
			{
				rend.sharedMaterial = mat [0];
			}
			
			if(station_script.p11_3)
			{
				rend.sharedMaterial = mat [3];
			}
			
			if(station_script.p11_4)
			{
				rend.sharedMaterial = mat [4];
			}
			
			if(station_script.p11_5)
			{
				rend.sharedMaterial = mat [6];
			}
			if(station_script.p11_6)
			{
				rend.sharedMaterial = mat [0];
			}
			if(station_script.p11_7)
			{
				rend.sharedMaterial = mat [5];
			}
			if(station_script.p11_8)
			{
				rend.sharedMaterial = mat [1];
			}
			if(station_script.p11_9)
			{
				rend.sharedMaterial = mat [2];
			}
			if(station_script.p11_10)
			{
				rend.sharedMaterial = mat [3];
			}
			
			if(station_script.p11_11)
			{
				rend.sharedMaterial = mat [4];
			}
		}
		if (PlayerPrefs.GetInt ("scene") == 12) {
			rend.sharedMaterial = mat [6];
			if(station_script.p12_1)
			{
				rend.sharedMaterial = mat [5];
			}
			if(station_script.p12_2)
			{
				rend.sharedMaterial = mat [0];
			}
			
			if(station_script.p12_3)
			{
				rend.sharedMaterial = mat [1];
			}
			
			if(station_script.p12_4)
			{
				rend.sharedMaterial = mat [2];
			}
			
			if(station_script.p12_5)
			{
				rend.sharedMaterial = mat [3];
			}
			if(station_script.p12_6)
			{
				rend.sharedMaterial = mat [4];
			}
			if(station_script.p12_7)
			{
				rend.sharedMaterial = mat [6];
			}
			if(station_script.p12_8)
			{
				rend.sharedMaterial = mat [5];
			}
			if(station_script.p12_9)
			{
				rend.sharedMaterial = mat [0];
			}
			if(station_script.p12_10)
			{
				rend.sharedMaterial = mat [1];
			}
			if(station_script.p12_11)
			{
				rend.sharedMaterial = mat [3];
			}
			if(station_script.p12_12)
			{
				rend.sharedMaterial = mat [5];
			}
		}
		// The longest block has thirteen flags, again checked in order with the last true one
		// winning.
		if (PlayerPrefs.GetInt ("scene") == 13) {
			rend.sharedMaterial = mat [0];
			if(station_script.p13_1)
			{
				rend.sharedMaterial = mat [1];
			}
			if(station_script.p13_2)
			{
				rend.sharedMaterial = mat [2];
			}
			
			if(station_script.p13_3)
			{
				rend.sharedMaterial = mat [3];
			}
			
			if(station_script.p13_4)
			{
				rend.sharedMaterial = mat [0];
			}
			if(station_script.p13_5)
			{
				rend.sharedMaterial = mat [6];
			}
			if(station_script.p13_6)
			{
				rend.sharedMaterial = mat [5];
			}
			if(station_script.p13_7)
			{
				rend.sharedMaterial = mat [4];
			}
			if(station_script.p13_8)
			{
				rend.sharedMaterial = mat [2];
			}
			if(station_script.p13_9)
			{
				rend.sharedMaterial = mat [0];
			}
			if(station_script.p13_10)
			{
				rend.sharedMaterial = mat [1];
			}
			if(station_script.p13_11)
			{
				rend.sharedMaterial = mat [3];
			}
			if(station_script.p13_12)
			{
				rend.sharedMaterial = mat [5];
			}
			if(station_script.p13_13)
			{
				rend.sharedMaterial = mat [6];
			}
			
		}
	}
}
