/*
 * Drives a sprite test on a camera. Start takes the first sprite from AssetsPipeline and turns on
 * its rotation and full opacity, Update copies the inspector fields into it each frame, and
 * OnPostRender hands drawing to VSAnimation after the camera renders. The NorriliaSprite methods
 * draw a VSTEXTURE2D as a textured GL quad in pixel space with mat.
 */
using UnityEngine;

[RequireComponent(typeof (Camera))]
public class TextureTester : MonoBehaviour {
	public float x;
	public float y;
	public float rotation;
	public float scalex;
	public float scaley;
	public bool scale;
	public int anim;
	public Texture textureToDraw;
	public Material mat;
	public Material mat2;
	
	private VSTEXTURE2D vsTexture;
	
	private float ratioW, ratioH, offsetX, offsetY;
	
	   void Start()	
	   {
		vsTexture = AssetsPipeline.instance.sprites[0];
		vsTexture.Rotation = true;
		vsTexture.T = 255;		
		ratioW = Screen.width / 568.0f;
        ratioH = ratioW;
        offsetY = 32 - (384.0f* ratioH - Screen.height)/4;
        offsetX = 586 * ratioW - Screen.width;
	   }
	
		// Update is called once per frame
	void Update () 
	{
		vsTexture.pos.x = x; 
		vsTexture.pos.y = y;	
		vsTexture.RotValue = rotation;
		vsTexture.Scale = scale;		
		vsTexture.ScaleX = scalex;	
		vsTexture.ScaleY = scaley;	
	}
	
	
	
	void OnPostRender ()
	{							
				
		VSAnimation.instance.NorriliaAnimation(14, 94, 85, 7, false, false, 255, 0, 7, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
	
	}
	
	void NorriliaSprite(VSTEXTURE2D t)
	{		
			
		mat.mainTexture = t.texture;		
		
		GL.PushMatrix (); // Saves both projection matrix and transform matrix
		mat.SetPass(0);
		
			
			float rot;
			float sx, sy;

			if(t.Rotation)rot = t.RotValue;
			else rot = 0;				
			
			// Scale enters the matrix as a factor of the texture size: width 64 with ScaleX 128
			// gives 2, and with Scale off the factor is 1.
			if(t.Scale) {sx = t.ScaleX; sy = t.ScaleY;}
			else {sx = t.width; sy = t.height;}
				
			GL.LoadPixelMatrix();
			GL.MultMatrix(Matrix4x4.TRS(Vector3.zero, Quaternion.AngleAxis(rot, Vector3.forward), new Vector3(sx / t.width, sy / t.height, 1)));
			
			GL.Begin(GL.QUADS);
			
			GL.Color(Color.white);
			GL.TexCoord2(0,0);
			GL.Vertex3(t.pos.x, t.pos.y, 0);		
			GL.TexCoord2(0, 1);
			GL.Vertex3(t.pos.x, t.height + t.pos.y, 0);			
			GL.TexCoord2(1, 1);
			GL.Vertex3(t.width + t.pos.x, t.height + t.pos.y, 0);		
			GL.TexCoord2(1,0);
			GL.Vertex3(t.width + t.pos.x, t.pos.y, 0);	
			
			GL.End();
			GL.PopMatrix ();
		}
				
		
		void NorriliaSprite2(VSTEXTURE2D t)
		{		
			// T acts as opacity, so a fully transparent sprite is skipped before any GL state is
			// touched.
			if(t.T == 0)return;			
			
			float rot;
			float sx, sy;

			if(t.Rotation)rot = t.RotValue;
			else rot = 0;				
			
			if(t.Scale) {sx = t.ScaleX; sy = t.ScaleY;}
			else {sx = t.width; sy = t.height;}
				
			t.pos.x += sx;
			// Turns a top-down y into the pixel matrix's bottom-up origin and writes it back into
			// t.pos, so the caller's sprite changes: on a 600-high screen, y 100 with sy 50
			// becomes 450.
			t.pos.y = Screen.height - t.pos.y - sy;
			t.pos.z = 0;		
			
			Color c = Color.white;
			// T of 255 gives alpha about 1.0; 128 gives about 0.5.
			c.a = t.T * 0.00392f; // 0.00392 = 1/255
			mat.color = c;
			
			mat.mainTexture = t.texture;		
			
			GL.PushMatrix (); 	
			mat.SetPass(0);
			
			//on ecrase toute les rotations existantes, nous sommes désormais en pixel perfect
			GL.LoadPixelMatrix();
			
			if(t.FlipX) sx = -sx;
			if(t.FlipY) sy = -sy;
			GL.MultMatrix(Matrix4x4.TRS(t.pos, Quaternion.AngleAxis(rot, Vector3.forward), new Vector3(sx / t.width, sy / t.height, 1)));

			// The quad is centred on the origin so rotation and flips turn about the sprite's
			// middle before TRS moves it to t.pos.
			float sxh = t.width * 0.5f;			
			float syh = t.height * 0.5f;
			
			GL.Begin(GL.QUADS);
			
			GL.TexCoord2(0,0);
			GL.Vertex3(-sxh, -syh, 0);		
			GL.TexCoord2(0, 1);
			GL.Vertex3(-sxh , syh, 0);			
			GL.TexCoord2(1, 1);
			GL.Vertex3(sxh, syh, 0);		
			GL.TexCoord2(1,0);
			GL.Vertex3(sxh , -syh, 0);	
			
			GL.End();
			GL.PopMatrix ();
		}
			
}
