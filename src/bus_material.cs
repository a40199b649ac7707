/*
 * Each frame sets this renderer's shared material to mat[bus_selection.sel_bus]. bus_selection
 * keeps that index between 0 and 3, so mat needs four entries.
 */
using UnityEngine;
public class bus_material : MonoBehaviour {

	public Material[] mat;
	private Renderer rend;

	// Use this for initialization
	void Start () {
		rend = GetComponent<Renderer> ();
		rend.enabled = true;
		rend.sharedMaterial = mat [0];
	}
	
	// Update is called once per frame
	void Update () {
		if (bus_selection.sel_bus == 0) {
			rend.sharedMaterial = mat [0];
		}

		if (bus_selection.sel_bus == 1) {
			rend.sharedMaterial = mat [1];
		}

		if (bus_selection.sel_bus == 2) {
			rend.sharedMaterial = mat [2];
		}
		if (bus_selection.sel_bus == 3) {
			rend.sharedMaterial = mat [3];
		}
	}
}
