/*
 * Runs the title screen. OnEnable resets the shared game state and the slide-in counter.
 * OnPostRender starts the music on the first render after each enable, then redraws the animation
 * layers every frame, some of them only when xGameVar conditions hold. Update moves the slide-in
 * counter and runs the buttons. OnGUI uses that counter to offset the text labels.
 */
using UnityEngine;

public class Title : MonoBehaviour {	
	
	/// <summary>
	/// Each entry pairs a screen rectangle with a number. Every Update passes it to
	/// VSGui.ButtonWithAction. Both negative and positive numbers appear in the list.
	/// </summary>
	VSButton[] buttons = {new VSButton (new Rect (25.0f, 160.0f, 150.0f, 50.0f), 13), // PLAY
						new VSButton (new Rect (10.0f, 240.0f, 145.0f, 80.0f), 1),    // KNOW YOUR GARFIELDS
						new VSButton (new Rect (375.0f, 180.0f, 165.0f, 50.0f), 2),   // OPTIONS

						new VSButton (new Rect (375.0f, 230.0f, 50.0f, 50.0f), -1),   // MOINS
						new VSButton (new Rect (380.0f, 285.0f, 50.0f, 40.0f), -4),   // MUSIQUE
						new VSButton (new Rect (435.0f, 285.0f, 50.0f, 40.0f), -5),   // SON

						new VSButton (new Rect (265.0f, 230.0f, 110.0f, 90.0f), 14) // PLUS
							};
	
	/// <summary>
	/// Index into VSAnimation.Apparition. It counts down from 39 and settles at 8, so the array
	/// must cover indexes 8 through 39.
	/// </summary>
	private int _apparition;
	
	void OnEnable()
	{			
		//fond noir
		Camera.mainCamera.backgroundColor = Color.black;	
		
		//on reset les anim
		VSAnimation.instance.resetAllAnimControl();
		
		// Setting this again on every enable replays the slide-in each time the screen is shown.
		_apparition = 39;

		//initialisation de la premiere pour l'autoriser a rejouer la musique
		xGameVar.firstshow = 0;
		
		//on remet la langue actuel comme reference pour la traduction
		VSLocalization.instance.currentLang = (LANGUAGE)xGameVar.GameLanguage;			
	}
	
	void OnPostRender()	
	{

		// Counts renders since OnEnable set the counter to 0. Only the first one, where the count
		// is 1, loads and starts the music, so it starts once per enabling and not on every frame.
		xGameVar.firstshow++;
		if(xGameVar.firstshow == 1)	
		{
									
			VSAudio.instance.NorriliaLoadMusic("music");	
			// The volume is applied before play, so the music starts at the stored xGameVar.Music
			// level.
			VSAudio.instance.NorriliaVolumeMusic(xGameVar.Music);		
			VSAudio.instance.NorriliaPlayMusic(true);		
		}

							
		//fond noir
		VSAnimation.instance.NorriliaAnimation(26, 	0, 			0, 				1, false, false, 255, 0, 1, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);

		//upper left corner and upper left side		
		VSAnimation.instance.NorriliaAnimation(3, 	-200, 			-50, 			2, false, false, 255, 0, 2, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);	
		VSAnimation.instance.NorriliaAnimation(4, 	-200, 			0, 				3, false, false, 255, 0, 3, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);	
		VSAnimation.instance.NorriliaAnimation(5, 	-187, 			25, 			4, false, false, 255, 0, 4, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);	

		//upper gradient
		VSAnimation.instance.NorriliaAnimation(27, 	0, 			0, 				5, false, false, 255, 0, 5, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);	
		
		//bande blanche
		VSAnimation.instance.NorriliaAnimation(6, 	-294, 			-190, 			6, false, false, 70, 0, 6, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);	
		
		//logo				
		VSAnimation.instance.NorriliaAnimation(14, 	94, 			85, 			7, false, false, 255, 0, 7, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);		

		//duke
		VSAnimation.instance.NorriliaAnimation(7, 	10, 			-6, 			8, false, false, 255, 0, 8, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);	
	
		//toaster		
		VSAnimation.instance.NorriliaAnimation(37, 	35, 			150, 			9, false, false, 255, 0, 9, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);	
		
		//bouée
		VSAnimation.instance.NorriliaAnimation(28, 	-17, 			171, 			10, false, false, 255, 0, 11, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);	
		
		//garfield		
		VSAnimation.instance.NorriliaAnimation(69, 	394, 			146, 			11, false, false, 255, 0, 12, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);	
		
		//triangle option
		VSAnimation.instance.NorriliaAnimation(370, 			172, 			198, 			0, false, false, 255, 0, 40, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);	
		
		//etoile recto
		if(xGameVar.Stats_WheelStars > 0)
		VSAnimation.instance.NorriliaAnimation(445, 			286, 			246, 			0, false, false, 255, 0, 200, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);	
		
		//music icons		
		if(xGameVar.Music == 0)
		VSAnimation.instance.NorriliaAnimation(336, 			440, 			290, 			13, false, false, 255, 0, 151, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);	
		
		//son icons
		if(xGameVar.Son == 0)
		VSAnimation.instance.NorriliaAnimation(336, 			393, 			290, 			14, false, false, 255, 0, 150, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);						
					
			
	}
						
	// Update is called once per frame
	void Update () 
	{			
		//apparition du menu
		if(_apparition < 9)
			_apparition = 9;

		// Trace: 39 becomes 38 on the first Update and keeps falling by one per frame. Once it
		// reaches 8, the clamp above raises it to 9 and this line drops it back to 8, so it stays
		// at 8 from then on.
		_apparition --;		
		
		//gestion des boutons
		foreach (VSButton button in buttons)
		    VSGui.instance.ButtonWithAction(button);
	}

	
	/// <summary>
	/// OnGUI runs several times per frame for layout and input events. Drawing only on Repaint
	/// keeps each label from being drawn more than once per frame.
	/// </summary>
	void OnGUI()
	{

		if (Event.current.type.Equals(EventType.Repaint))
		{
			
			// PLAY and GARFIELDSLABS subtract the Apparition offset and OPTIONS adds it, so the
			// labels shift in opposite directions while _apparition counts down. The colour
			// divides 0 to 255 components by 255 to get Unity's 0 to 1 range.
			VSGui.instance.VSLabel(110.0f -VSAnimation.instance.Apparition[_apparition], 172.0f, 30, VSLocalization.instance.TXTL("TITLESCREEN","PLAY"), new Color(252.0f/255.0f, 223.0f/255.0f, 005.0f/255.0f));			
			VSGui.instance.VSLabel(80.0f	-VSAnimation.instance.Apparition[_apparition], 270.0f, 22, 		VSLocalization.instance.TXTL("TITLESCREEN","GARFIELDSLABS"), 		new Color(252.0f/255.0f, 223.0f/255.0f, 005.0f/255.0f));
			VSGui.instance.VSLabel(450.0f	+VSAnimation.instance.Apparition[_apparition], 192.0f, 30, 		VSLocalization.instance.TXTL("TITLESCREEN","OPTIONS"), 					new Color(252.0f/255.0f, 223.0f/255.0f, 005.0f/255.0f));
			
			// The star count is drawn only when it is positive, which matches the star sprite
			// condition in OnPostRender.
			if(xGameVar.Stats_WheelStars > 0)
			VSGui.instance.VSLabel(297.0f, 249.0f, 16, "" + xGameVar.Stats_WheelStars, TextAnchor.MiddleCenter, new Color(1.0f, 1.0f, 1.0f), false);
			// When remainingTimeWheel equals -99999999, the fixed text 0:0:0 is shown instead of a
			// formatted time.
			if(GameManager.instance.remainingTimeWheel != -99999999)
			VSGui.instance.VSLabel(317.0f, 295.0f, 22, VSServerTime.intTimeToString(GameManager.instance.remainingTimeWheel), TextAnchor.MiddleCenter, new Color(1.0f, 1.0f, 1.0f), false);
			else VSGui.instance.VSLabel(317.0f, 295.0f, 22, "0:0:0", TextAnchor.MiddleCenter, new Color(1.0f, 1.0f, 1.0f), false);
					}
	}	
	
}	
