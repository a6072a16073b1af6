/*
 * Handles clicks on the exit dialog's parts, picking the action by the clicked object's name,
 * through the camera and VSGui statics that quitter fills in its Start.
 */
using UnityEngine;

public class gamebutton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	void OnMouseDown () {
		if(name == "Text_Non"){
		// No closes the dialog: GUI input is re-enabled and the camera moves back to y -65.
		quitter.VsGX.enabled = true;
		quitter.camerax.transform.localPosition = new Vector3(-58.47686f,-65f,4.65f);
		}
		
		if(name == "Text_Oui"){
		Application.Quit ();
		}
		if(name == "Croix"){
		// The cross opens the dialog exactly as Escape does in quitter.
		quitter.VsChangeTextMulti ("Text_Exit","Êtes-vous sûr de vouloir quitter le jeu ?","Do you really want to exit the game?","Möchtest du das Spiel \nwirklich verlassen?","¿De verdad quieres salir del juego?","Sei sicuro di voler uscire dal gioco?","Quer mesmo sair do jogo? ","Вы действительно хотите \nвыйти из игры?","您确定要离开游戏？");
		quitter.VsChangeTextMulti ("Text_Oui","Oui","Yes","Ja","Sí","Sì","SIM","ДА","是");
		quitter.VsChangeTextMulti ("Text_Non","Non","No","Nein","No","No","NÃO","НЕТ","否");
		quitter.camerax.transform.localPosition = new Vector3(-58.47686f,-1.719906f,4.65f);
		quitter.VsGX.enabled = false;
		}
		
		

	}

	
}
