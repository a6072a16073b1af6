/*
 * Runs the exit confirmation dialog. Start publishes this object's camera and the assigned VSGui
 * through statics that gamebutton also uses. In scene 0 Update shows btx and, on every frame
 * Escape is held, sets the dialog texts in the current language, moves the camera onto the dialog
 * and disables the GUI. In other scenes btx is hidden.
 */
using UnityEngine;

public class quitter : MonoBehaviour {
	public VSGui VsG;
	public static Camera camerax ;
	public static VSGui VsGX ;
	
	public GameObject btx;
	
	/// <summary>
	/// Language codes 1 to 7 pick fr, es, it, de, ru, pt, ch; any other value gives English. If the
	/// object is not found, nothing changes.
	/// </summary>
	public static void VsChangeTextMulti(string gobj, string fr, string en, string de, string es,string it,string pt,string ru,string ch){
	if(GameObject.Find (gobj) != null){
		GameObject myText = GameObject.Find (gobj);
		EasyFontTextMesh p = (EasyFontTextMesh)myText.GetComponent (typeof(EasyFontTextMesh));
		if(xGameVar.GameLanguage == 1){
			p.Text = fr; }
		else if(xGameVar.GameLanguage == 2){
			p.Text = es;	}
		else if(xGameVar.GameLanguage == 3){
			p.Text = it;	}
		else if(xGameVar.GameLanguage == 4){
			p.Text = de; }
		else if(xGameVar.GameLanguage == 5){
			p.Text = ru;	}
		else if(xGameVar.GameLanguage == 6){
			p.Text = pt;	}
		else if(xGameVar.GameLanguage == 7){
			p.Text = ch;	}											
		else {
			p.Text = en;	}
	}}
	
	// Use this for initialization
	void Start () {
		// Must run before any gamebutton click, or the statics are still null.
		camerax = camera;
		VsGX = VsG;
		Screen.fullScreen = true;
	}
	
	// Update is called once per frame
	
	void Update () {
	
	
	
	if(ScenesManager.instance.currentScene == 0){
		btx.SetActive(true);
	
	if (Input.GetKey(KeyCode.Escape))
		{
		quitter.VsChangeTextMulti ("Text_Exit","Êtes-vous sûr de vouloir quitter le jeu ?","Do you really want to exit the game?","Möchtest du das Spiel \nwirklich verlassen?","¿De verdad quieres salir del juego?","Sei sicuro di voler uscire dal gioco?","Quer mesmo sair do jogo? ","Вы действительно хотите \nвыйти из игры?","您确定要离开游戏？");
		quitter.VsChangeTextMulti ("Text_Oui","Oui","Yes","Ja","Sí","Sì","SIM","ДА","是");
		quitter.VsChangeTextMulti ("Text_Non","Non","No","Nein","No","No","NÃO","НЕТ","否");
		quitter.camerax.transform.localPosition = new Vector3(-58.47686f,-1.719906f,4.65f);
		quitter.VsGX.enabled = false;
		}	
	}
	    else {
	    btx.SetActive(false);
	    
	    }
	}
}
