using UnityEngine;

[System.Serializable]
public class VSTEXTURE2D
{
	public int width, height; 	
	//stock les data de la texture
	public byte[] data;
	
	//Donnée de transformation	
	public bool FlipX, FlipY;
	public bool Scale;
	public float ScaleX, ScaleY;
	public bool Rotation;
	public float RotValue;
	public byte T;
	
	public int  size;                       /* Number of bytes required to hold the texture.  */
	
	//forumat de la texture, varie suivant la plateforme
	public int formatF;                     /* COMPRESSION_zxx .  */
	public int formatD;                     /* PIXEL_FORMAT_zzz . */
	public TextureFormat textureFormatF;
	public TextureFormat textureFormatD;
	
	
	public int DataCompressed;
	public Vector3 pos;		
	public Texture2D texture;	
	public Material material;
	public bool initiated;		
	public string name;	

	public Mesh frontMesh; // Hi-res mesh that is unwrapped on the front of the model
	public Mesh backMesh; // Low-res mesh that is unwrapped on the back of the model

}
