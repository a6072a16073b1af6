/*
 * Draws the pause overlay on every call through VSAnimation.NorriliaAnimation, using control slots
 * 500 to 503 and 505. On the first call while pauseMenuInit is false, it zeroes slots 500 to 508
 * and restarts the ApparitionC countdown at 39. Every call then lowers that countdown by one, down
 * to a floor of 9.
 */
using UnityEngine;

public partial class GamePlay : MonoBehaviour
{
	void PauseGame() 
	{
		// The reset runs only while pauseMenuInit is false; setting it true stops later calls from
		// restarting the slots and the countdown.
		if(!pauseMenuInit)
		{
			VSAnimation.instance.animControlTAB[500]=0;
			VSAnimation.instance.animControlTAB[501]=0;
			VSAnimation.instance.animControlTAB[502]=0;
			VSAnimation.instance.animControlTAB[503]=0;
			VSAnimation.instance.animControlTAB[504]=0;
			VSAnimation.instance.animControlTAB[505]=0;
			VSAnimation.instance.animControlTAB[506]=0;
			VSAnimation.instance.animControlTAB[507]=0;
			VSAnimation.instance.animControlTAB[508]=0;
			
			ApparitionC=39;
			pauseMenuInit=true;
		}
		VSAnimation.instance.NorriliaAnimation(398,0f,0f,0,false,false,255,0,500,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(399,36f,0f,0,false,false,255,0,501,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(302,404,266,0,false,false,255,0,502,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		
		VSAnimation.instance.NorriliaAnimation(388,204,258,0,false,false,255,0,503,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(397,170,13,0,false,false,255,0,505,AssetsPipeline.instance.animInfo,AssetsPipeline.instance.sprites);
		ShowMissionsText=2;
		
		// The counter is lowered first and clamped after, so from 39 it reaches 9 after thirty
		// calls and then stays there.
		ApparitionC--;
		if(ApparitionC<9)
		{
			ApparitionC=9;
		}
	}
}
