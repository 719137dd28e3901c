/*
 * Loads scene 13 when the UI element it sits on is clicked.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class quitbutton : MonoBehaviour, IPointerClickHandler {
	public void OnPointerClick(PointerEventData data){
		Application.LoadLevel(13);
	}
	void Update () {
	}
}
