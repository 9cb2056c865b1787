using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a fading splash image, then loads the "Lorlabex" scene after 4.75 s.
/// </summary>
public class scr_SplashScreen : MonoBehaviour {

    public GameObject splashScreen;
    public float timer;
    private float alpha;
    private bool fadeIn;

	// Use this for initialization
	void Awake () {
        timer = 4.75f;
        splashScreen.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        fadeIn = true;
    }

    void Start()
    {

    }
	
	// Update is called once per frame
	void Update () {

        timer -= 1f * Time.deltaTime;

        if (fadeIn)
        {
            alpha += 1.25f * Time.deltaTime; // Splash Fade in
            // Alpha keeps rising past 1 up to 2.5 (2 s), so the image stays fully opaque until the
            // fade-out brings it back under 1.
            if (alpha >= 2.50f)
            {
                fadeIn = false;
            }
        }
        else
        {
            alpha -= 1.25f * Time.deltaTime; // Splash Fade out
        }

        splashScreen.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);

        // Loads again on every frame until the scene changes.
        if (timer <= 0)
        {
            Application.LoadLevel("Lorlabex");
        }
	}
}
