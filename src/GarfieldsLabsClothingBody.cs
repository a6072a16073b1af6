/*
 * Runs a horizontally scrolling shop list of body clothing, with one slot per entry of the
 * localized GLABBODYARRAY showing an outfit sprite, an owned or price state, a name and a
 * selection marker. Display slot i maps to body index _translate[i], which keys xGameVar.cBody and
 * GameLabsCurrentBody, while prices are looked up by i. Update turns drags into _menuScrolling,
 * which the sprites, labels and button hit rectangles all add to their x. Taps either select an
 * owned body or offer to buy it.
 */
using UnityEngine;
using System;

public class GarfieldsLabsClothingBody : MonoBehaviour 
{
	VSButton[] buttons = new VSButton[]{new VSButton(new Rect(355f,270f,185f,60f),1)};
	
	VSButton[] scrollbuttons;
	/// <summary>
	/// Gives the display order, where slot 2 shows body 2 and slot 3 shows body 6. The table has 18
	/// entries, so the localized list must not be longer.
	/// </summary>
	int[] _translate = new int[] {0,1,2,6,7,8,10,12,13,15,16,17,11,3,4,5,9,14};
	int[] _grisage = new int[] {1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1};//0=Rien, 1=Grisage+Bouton Achat, 2= Grisage no Buy
	
	int _apparition;
	
	Rect mouseScrollZone = new Rect(-45,70,600,200);
	float _menuScrolling;
	float _lastMousePosX;
	float _xDistance;
	int _scrollState;
	
	void OnEnable()
	{
		VSAnimation.instance.resetAllAnimControl();
		_apparition=39;
		_menuScrolling=0;
		_xDistance=0f;
		
		// Buttons are 125 wide on a 135 step, so slot 2 starts at x=280. Update later sets their x
		// from originX plus the scroll offset.
		scrollbuttons = new VSButton[VSLocalization.instance.ATXTLCNT("GLABBODYARRAY")];
		for(int i=0;i<scrollbuttons.Length;i++)
		{
			scrollbuttons[i] = new VSButton(new Rect(10+(135f*i),80,125f,190),1);
		}
	}
	
	void OnPostRender()
	{
		VSAnimation.instance.NorriliaAnimation(304,-31f,-3f,0,false,false,255,0,1,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(462,0f,0f,1,false,false,255,0,2,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(30,429f,8f,2,false,false,255,0,3,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(302,401,277,3,false,false,255,0,5,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		
		// curControl advances once per pass, so it equals i and places slot i at 10+135*i.
		int curControl = -1;
		int j;
		for(int i=0;i<VSLocalization.instance.ATXTLCNT("GLABBODYARRAY");i++)
		{
			j = _translate[i];
			curControl++;
			// The alpha argument is 255 divided by the grey level, which gives 255 for level 1 and
			// 127 for level 2.
			if(_grisage[i]==1)//1=Grisage+Bouton Achat
			{
				// A zero in cBody means the body is not bought, so the frame gets sprite 62 beside
				// it at y 236. Owned bodies get frame 390 alone.
				if(xGameVar.cBody[j]==0)
				{
					VSAnimation.instance.NorriliaAnimation(307,10+(135*curControl)+_menuScrolling+VSAnimation.instance.Apparition[_apparition],84f,6,false,false,Convert.ToByte(255/_grisage[i]),0,50+j,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
					VSAnimation.instance.NorriliaAnimation(62,14+(135*curControl)+_menuScrolling+80f+VSAnimation.instance.Apparition[_apparition],236f,6,false,false,Convert.ToByte(255/_grisage[i]),0,150+j,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
				}
				else
				{
					VSAnimation.instance.NorriliaAnimation(390,10+(135*curControl)+_menuScrolling+VSAnimation.instance.Apparition[_apparition],84f,6,false,false,Convert.ToByte(255/_grisage[i]),0,50+j,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
				}
			}
			else if(_grisage[i]==2)//2 = Grisage non achetable
			{
				VSAnimation.instance.NorriliaAnimation(390,10+(135*curControl)+_menuScrolling+VSAnimation.instance.Apparition[_apparition],84f,6,false,false,Convert.ToByte(255/_grisage[i]),0,50+j,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
			}
			
			// The worn body gets frame 391 over its slot, and sprite 311 later adds a second
			// marker.
			if(xGameVar.GameLabsCurrentBody==j)
			{
				VSAnimation.instance.NorriliaAnimation(391,10+(135*curControl)+_menuScrolling+VSAnimation.instance.Apparition[_apparition],84f,6,false,false,Convert.ToByte(255/_grisage[i]),0,50+j,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
			}
			
			// The outfit frame is j+1 in animation 312 and spills into 313 past 15. Body 14 uses
			// 312 frame 15, body 15 uses 313 frame 1, and body 17 uses 313 frame 3.
			int animToUse = 312;
			int j2 = j+1;
			if(j2>15)
			{
				j2 -= 15;
				animToUse = 313;
			}
			VSAnimation.instance.NorriliaAnimationSolo(animToUse,10+(135*curControl)+_menuScrolling+VSAnimation.instance.Apparition[_apparition],84f,7,false,false,Convert.ToByte(255/_grisage[i]),0,100+j,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites,j2);
			
			if(xGameVar.GameLabsCurrentBody==j)
			{
				VSAnimation.instance.NorriliaAnimation(311,10+(135*curControl)+_menuScrolling+86f+VSAnimation.instance.Apparition[_apparition],63f,0,false,false,Convert.ToByte(255/_grisage[i]),0,250+j,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
			}
		}
	}
	
	void Update () 
	{
		if(_apparition<9)
		{
			_apparition=9;
		}
		
		int currentBody=0;
		foreach(VSButton b in buttons)
		{
			VSGui.instance.ButtonWithAction(b);
		}
		// The scroll limit is (count-4)*135+10, which is 1900 with 18 entries. Taps on slots are
		// examined only when HorizontalScrollZone returns false.
		if(!VSGui.instance.HorizontalScrollZone(mouseScrollZone,ref _menuScrolling,(((VSLocalization.instance.ATXTLCNT("GLABBODYARRAY")-4)*135f)+10f)))
		{
			for(int i=0;i<scrollbuttons.Length;i++)
			{
				if(VSGui.instance.HoverButton(scrollbuttons[i]))
				{
					if(_grisage[i]!=2)
					{					
						currentBody=i;
						// Owned bodies are selected at once. Otherwise the coin total is compared
						// with the price found by slot i, while the name shown comes from the body
						// index.
						if(xGameVar.cBody[_translate[i]]==1)
						{
							xGameVar.GameLabsCurrentBody=_translate[i];
						}
						else if(xGameVar.TotalCoins>=Convert.ToInt32(VSLocalization.instance.ATXTL("GLABBODYPRICE",i)))
						{
						 	// The callback runs when the prompt is answered. On button 0 (OK) it
						 	// marks the body owned, subtracts the slot's price and selects it,
						 	// reading currentBody as set to the hovered slot.
						 	VSGui.instance.AlertView(2,VSLocalization.instance.ATXTL("GLABBODYARRAY",_translate[currentBody]),VSLocalization.instance.TXTL("ALERTMESSAGE","BUYQUESTION"),delegate(int btn)
							{
								if(btn==0)
								{
									xGameVar.cBody[_translate[currentBody]]=1;
									xGameVar.TotalCoins-=Convert.ToInt32(VSLocalization.instance.ATXTL("GLABBODYPRICE",currentBody));
									xGameVar.GameLabsCurrentBody=_translate[currentBody];
								}
							},
							VSLocalization.instance.TXTL("ALERTMESSAGE","OK"),VSLocalization.instance.TXTL("ALERTMESSAGE","CANCEL"));
						}
						else
						{
							// With too few coins, only a one-button notice with an empty callback
							// is shown.
							VSGui.instance.AlertView(1,VSLocalization.instance.TXTL("ALERTMESSAGE","NOTENOUGHCOINS"),string.Empty,delegate(int btn)
							{									
							},
							VSLocalization.instance.TXTL("ALERTMESSAGE","OK"),string.Empty);
						}
					}
				}
			}
		}
		
		// Hit rectangles follow the scroll here, after the tap test, so taps are tested against
		// the offset from the previous Update.
		for(int i=0;i<scrollbuttons.Length;i++)
		{
			scrollbuttons[i].buttonRect.x=scrollbuttons[i].originX+_menuScrolling;
		}
		_apparition--;
	}
	
	void OnGUI()
	{
		if(Event.current.type.Equals(EventType.Repaint)) 
		{
			VSGui.instance.VSLabel(445f+VSAnimation.instance.Apparition[_apparition],285f,25,VSLocalization.instance.TXTL("GARFIELDLABS","BACK"));
			VSGui.instance.VSLabel(227f,25-VSAnimation.instance.Apparition[_apparition],20,VSLocalization.instance.TXTL("GARFIELDLABSTITLE","CLOTHINGBODY"));
			VSGui.instance.VSLabel(420f,10-VSAnimation.instance.Apparition[_apparition],25,xGameVar.TotalCoins.ToString(),TextAnchor.MiddleRight);
			
			int j;
			// Starting at 1 leaves slot 0 without a name or price label. The labels use the same
			// 135 step and scroll offset as the sprites.
			for(int i=1;i<scrollbuttons.Length;i++)
			{
				j = _translate[i];
				if(_grisage[i]!=2)
				{
					VSGui.instance.VSLabel(65f+_menuScrolling+(135f*i)+VSAnimation.instance.Apparition[_apparition],205,14,VSLocalization.instance.ATXTL("GLABBODYARRAY",j));
				}
				else
				{
					VSGui.instance.VSLabel(65f+_menuScrolling+(135f*i)+VSAnimation.instance.Apparition[_apparition],205,14,VSLocalization.instance.comingSoon);
				}
				// The price appears only for bodies not yet bought.
				if(xGameVar.cBody[j]==0 && _grisage[i]!=2)
				{
					VSGui.instance.VSLabel(84f+_menuScrolling+(135f*i)+VSAnimation.instance.Apparition[_apparition],240,20,VSLocalization.instance.ATXTL("GLABBODYPRICE",i),TextAnchor.MiddleRight,Color.yellow);
				}
			}
		}
	}
}
