using UnityEngine;

/// <summary>
/// Touching this trigger advances to the next, larger maze.
/// </summary>
public class scr_FinishLine : MonoBehaviour {
	//==========================//
	//   External Objects       //
	//==========================//
	public Collider2D collider2d;
	public GameObject LoadingScreenPrefab;
	public GameObject SceneTransition;



	// Use this for initialization
	void Awake () {
		collider2d = new Collider2D();
		
	}// END void Awake()

	// Use this for initialization
	void Start () {
		
	}// END void Start()

	// Update is called once per frame
	void Update () {
		
	}// END void Update()
	
	// This gameobject triggers to be used to generates new Maze if player touches it.
	// 
	// Main Features of this method :
	// Generate a loading screen when the maze is loading.
	void OnTriggerEnter2D (Collider2D other){

		// Only the object tagged "Player" counts. Any other collider is ignored.
		if (other.tag == "Player"){	
			// Transistions for level transition
			scr__GameMaster.sceneTransition.GetComponent<scr_SceneTransition>().sceneTransition();
			scr__GameMaster.GUI_LoadingScreen.SetActive(true);
			// Generation is delayed by 0.05 s, after the transition and loading screen have been
			// turned on.
			Invoke("Delay", 0.05f);
		}// END If (other.tag == "Player")
	}// END void OnTriggerEnter2D (Collider2D other)
	
	void Delay(){
		// It's time to increase maze size
		scr__GameMaster.increaseMazeSize();
		scr__GameMaster.mazeLevel ++;
		scr__GameMaster.createLevel = true;
		
		// Add Bonustime after finish a maze.
		scr__GameMaster.getBonusTime();
	}// void Delay(){
	
}// END public class scr_FinishLine : MonoBehaviour 
