/*
 * Shows the lab hub screen. On enable it resets animation state and Garfield's stored position;
 * each frame it draws the background sprites, Garfield and the worn clothing, runs the menu
 * buttons and paints localized captions with the coin and lasagne totals. A countdown index,
 * _apparition, is shared by all three callbacks. It starts at 39, falls by one per Update and
 * settles at 8, and the Apparition entry at that index offsets the captions and some sprites.
 * Music starts on the first post-render after each enable.
 */
using UnityEngine;
using System;

public class GarfieldsLabs : MonoBehaviour 
{
	/// <summary>
	/// Each button pairs a screen rectangle with an integer, and both are handed through the button
	/// to VSGui.ButtonWithAction. The last one sits lower right, where the MENU caption is drawn.
	/// </summary>
	VSButton[] buttons = new VSButton[]{
		new VSButton(new Rect(20f,35f,130f,55f),5),
		new VSButton(new Rect(20f,90f,130f,55f),6),
		new VSButton(new Rect(20f,145f,130f,54f),7),
		new VSButton(new Rect(20f,200f,130f,55f),8),
		new VSButton(new Rect(160f,205f,135f,55f),9),
		new VSButton(new Rect(160f,265f,135f,55f),10),
		new VSButton(new Rect(355f,255f,185f,60f),0)};
	
	int _apparition;
	
	void OnEnable()
	{
		VSAnimation.instance.resetAllAnimControl();
		_apparition=39;
		xGameVar.GarfieldPosX=198;
		xGameVar.GarfieldPosY=125;
		xGameVar.GarfieldMouvement=0;
		// firstshow is cleared here so that OnPostRender restarts the music on the first frame
		// after every enable, not only the first one ever.
		xGameVar.firstshow=0;
	}
	
	void OnPostRender()
	{
	 	xGameVar.firstshow++;
		if(xGameVar.firstshow==1)
		{
			VSAudio.instance.NorriliaLoadMusic("labs");
			VSAudio.instance.NorriliaVolumeMusic(xGameVar.Music);
			VSAudio.instance.NorriliaPlayMusic(true);
		}
	 	
		VSAnimation.instance.NorriliaAnimation(300,-31f,-3f,0,false,false,255,0,1,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(303,-36,42,1,false,false,255,0,2,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(468,0f,0f,0,false,false,255,0,3,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(302,401,265,3,false,false,255,0,4,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		
		VSAnimation.instance.NorriliaAnimation(30,429f+VSAnimation.instance.Apparition[_apparition],8f,4,false,false,255,0,5,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(33,431f+VSAnimation.instance.Apparition[_apparition],50f,5,false,false,255,0,6,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		// Drawn at the same fixed 198,125 that OnEnable stores in GarfieldPosX/Y, with no
		// Apparition offset, so Garfield stays put while the offset elements shift.
		VSAnimation.instance.NorriliaAnimation(50,198f,125f,6,false,false,255,0,100,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);//GFIELD
		
		VSAnimation.instance.NorriliaAnimation(33,165f,217f+VSAnimation.instance.Apparition[_apparition],10,false,false,255,0,111,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		
		GamePlay.instance.ShowClothing();
	}
	
	void Update () 
	{
		// Clamp, then decrement: once the index reaches 9 it drops to 8, and every later Update
		// resets it to 9 and lowers it to 8 again, so the renderers never index below 8.
		if(_apparition<9)
		{
			_apparition=9;
		}
		
		foreach(VSButton b in buttons)
		{
			VSGui.instance.ButtonWithAction(b);
		}
		_apparition--;
	}
	
	void OnGUI()
	{
		// OnGUI runs several times per frame, and drawing only on Repaint keeps the labels from
		// also being issued for layout and input events.
		if(Event.current.type.Equals(EventType.Repaint)) 
		{
			VSGui.instance.VSLabel(210,20-VSAnimation.instance.Apparition[_apparition],25,VSLocalization.instance.TXTL("GARFIELDLABS","GARFIELDLABS"));
			VSGui.instance.VSLabel(75-VSAnimation.instance.Apparition[_apparition],51,20,VSLocalization.instance.TXTL("GARFIELDLABS","CLOTHINGHEAD"));
			VSGui.instance.VSLabel(75-VSAnimation.instance.Apparition[_apparition],105,20,VSLocalization.instance.TXTL("GARFIELDLABS","CLOTHINGBODY"));
			VSGui.instance.VSLabel(75-VSAnimation.instance.Apparition[_apparition],160,20,VSLocalization.instance.TXTL("GARFIELDLABS","SPECIALFX"));
			
			VSGui.instance.VSLabel(80-VSAnimation.instance.Apparition[_apparition],212,25,VSLocalization.instance.TXTL("GARFIELDLABS","THEME"));
			VSGui.instance.VSLabel(235f,220f+VSAnimation.instance.Apparition[_apparition],23,VSLocalization.instance.TXTL("GARFIELDLABS","TROPHEE"));
			VSGui.instance.VSLabel(220f,280f+VSAnimation.instance.Apparition[_apparition],20,VSLocalization.instance.TXTL("GARFIELDLABS","UPGRADEBONUS"));
			
			VSGui.instance.VSLabel(450,275f+VSAnimation.instance.Apparition[_apparition],23,VSLocalization.instance.TXTL("GARFIELDLABS","MENU"));
			VSGui.instance.VSLabel(410,15-VSAnimation.instance.Apparition[_apparition],23,xGameVar.TotalCoins.ToString(),TextAnchor.MiddleRight);
			VSGui.instance.VSLabel(410,50-VSAnimation.instance.Apparition[_apparition],23,xGameVar.LasagneCount.ToString(),TextAnchor.MiddleRight);
		}
	}
}
