using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Covers the screen when a maze is finished and fades away while the next one is built.
/// </summary>
public class scr_SceneTransition : MonoBehaviour {

	private float alpha;

	// Use this for initialization
	void Awake () {
		alpha = 0f;
		GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
	}// END void Awake()

	// Update is called once per frame
	void Update () {
		if (alpha > 0f){
			alpha -= 1.25f * Time.deltaTime; // Transition fade out
			if (alpha < 0f)
				alpha = 0f;
			GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
		}
	}// END void Update()

	// Called by scr_FinishLine when the player reaches the end of a maze.
	public void sceneTransition(){
		alpha = 1f;
		GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
	}// END public void sceneTransition()
}// END public class scr_SceneTransition : MonoBehaviour 
