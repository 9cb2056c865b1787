using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no behaviour of its own; all lifecycle methods are empty.
/// </summary>
public class scr_LoadingScreen : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}// END void Update()
}// END public class scr_LoadingScreen : MonoBehaviour 
