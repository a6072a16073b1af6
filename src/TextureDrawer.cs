using UnityEngine;

// Brushes and draws an image on a texture
// requires a texture attached to the object

public class TextureDrawer : MonoBehaviour {
	public Texture2D texture;
	public Texture2D stampTexture;
	private RenderTexture rt;
	
	public float posX = 256;
	public float posY = 256;
	
	void Start() {
		rt = new RenderTexture(512, 512, 32);
		renderer.material.SetTexture("_MainTex", rt);
		Graphics.Blit (texture, rt);
	
	}
	
	void Update () {
	
	RenderTexture.active = rt;
	
    GL.PushMatrix(); 		// Saves both projection matrix and transform matrix
    GL.LoadPixelMatrix (0, 512, 512, 0);    // Setup pixel-correct for full-screen 512x512
    
	Graphics.DrawTexture(new Rect (posX - stampTexture.width / 2, rt.height-posY - stampTexture.height / 2 , stampTexture.width, stampTexture.height), stampTexture);
	
	
    GL.PopMatrix (); 		// restore projection and transform matrix
	RenderTexture.active = null;

	

	
	}
}
