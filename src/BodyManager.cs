/*
 * Repaints each renderer reached through ObjColor children with one of three body materials and a
 * single opaque color built from red, green and blue. The yes flag is set true in Awake and turns
 * false once BodyUpdate has finished.
 */
using UnityEngine;

public class BodyManager : MonoBehaviour {
	
	
	public Renderer[] body;
	
	private Color currentColor; //this holds the current color
	
	public int rp;
	public float indexRp;
	
	public float red;
	public float green;
	public float blue;
	
	public int material; // 0 - metallic, 1 - matte, 2 - gloss
	public float cursorX;
	public float cursorY;
	public float pointner;
	
	public ObjColor[] col;

	public bool yes =true;

	void Awake(){
		yes = true;
	}
	
	void Start(){
		
	}
	
	public void BodyUpdate(){
		// Children are gathered again on each call, so the list matches the hierarchy at that
		// moment.
		col = GetComponentsInChildren<ObjColor> ();
		currentColor = new Color (red, green, blue, 1); // Initial body color
		
		
		for (int i = 0; i< col.Length; i++) {
			// A material code other than 0, 1 or 2 keeps each renderer's current material and
			// changes only its color.
			if(material == 0){
				col[i].rendrer.material = (Material)Resources.Load("Vehical/bodyMettalic",typeof(Material));
				
				col[i].rendrer.material.shader = Shader.Find("Standard");
			}
			if(material == 1){
				col[i].rendrer.material = (Material)Resources.Load("Vehical/bodyMatt",typeof(Material));
				col[i].rendrer.material.shader = Shader.Find("Standard");
			}
			if(material == 2){
				col[i].rendrer.material = (Material)Resources.Load("Vehical/bodyGloss",typeof(Material));
				col[i].rendrer.material.shader = Shader.Find("Standard");
			}
			
			col[i].rendrer.material.color = currentColor;
		}

		yes = false;
	}
}
