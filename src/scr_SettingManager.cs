/*
 * Connects the settings panel to static values read during play. Each Inspector_ handler keeps the
 * raw control value in a private static v_ field and derives the gameplay value in a public static
 * field, so the raw value can be saved and the derived one used. Start copies the raw values that
 * scr_DataManager loaded in its Awake onto the sliders and toggles, then applies them through the
 * same handlers. While this object runs, Update copies them back and rewrites the settings file
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class scr_SettingManager : MonoBehaviour {

	/// <summary>
	/// These derived values are shared by all instances; scr_GravityChanger reads sensitivity as
	/// its step cool-down in seconds.
	/// </summary>
	public static float sensitivity;
	public static float slidingSpeed;
	public static float fallingSpeed;
	public static float soundFX;
	public static bool displayPad;
    public static bool displaySnow;

    /// <summary>
    /// Raw slider positions, the form that scr_DataManager stores.
    /// </summary>
    private static float v_sensitivity;
    private static float v_slidingSpeed;
    private static float v_fallingSpeed;
    private static float v_soundFX;
    
	public GameObject rightPad;
	public GameObject leftPad;

    public GameObject dataManager;

    public GameObject GUI_Sensitivity;
    public GameObject GUI_SlidingSpeed;
    public GameObject GUI_FallingSpeed;
    public GameObject GUI_SoundFX;
    public GameObject GUI_DisplayPad;
    public GameObject GUI_DisplaySnow;

    public GameObject SnowFlake;

	// Use this for initialization
	void Start () {
        InitiallizeSetting();
	}

	// Update is called once per frame
	void Update () {
        if (gameObject.activeSelf)
        {
            // The values are copied before SaveSetting because SaveSetting writes whatever
            // scr_DataManager's fields hold at that moment.
            dataManager.GetComponent<scr_DataManager>().sensitivity = v_sensitivity;
            dataManager.GetComponent<scr_DataManager>().slidingSpeed = v_slidingSpeed;
            dataManager.GetComponent<scr_DataManager>().fallingSpeed = v_fallingSpeed;
            dataManager.GetComponent<scr_DataManager>().soundFX = v_soundFX;
            dataManager.GetComponent<scr_DataManager>().displayPad = displayPad;
            dataManager.GetComponent<scr_DataManager>().displaySnow = displaySnow;

            dataManager.GetComponent<scr_DataManager>().SaveSetting();
        }
	}

	public void Inspector_ChangeSensitivity(float v)
	{
        v_sensitivity = v;
        // A higher slider gives a shorter cool-down: slider 0 gives 0.05 s and slider 10 gives
        // 0.05 - 0.03 = 0.02 s.
        sensitivity = 0.05f - v * 0.003f; 
	}
	public void Inspector_ChangeSlidingSpeed(float v)
	{
        v_slidingSpeed = v;
        // E.g. slider 6 gives 4 - 0.6 = 3.4.
        slidingSpeed = 4 - v * 0.1f;
	}
	public void Inspector_ChangeFallingSpeed(float v)
	{
        v_fallingSpeed = v;
        // E.g. slider 8 gives 10 - 4 = 6.
        fallingSpeed = 10 - v * 0.5f;
	}
	public void Inspector_ChangeSoundFX(float v)
	{
        v_soundFX = v;
		// Slider 10 gives volume 1.0; AudioListener.volume scales all game audio.
		AudioListener.volume = v * 0.1f;
	}
	public void Inspector_DisplayPad(bool display)
	{
		displayPad = display;

        if (displayPad)
        {
            // The pads stay active and only their alpha changes: 0.7 when shown, 0 when hidden.
            rightPad.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f); // display
            leftPad.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f); // display
        }
        else
        {
            rightPad.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            leftPad.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
        }
	}
	public void Inspector_DisplaySnowFlake(bool display)
	{
		displaySnow = display;
        if(displaySnow)
            SnowFlake.SetActive(true);
        else
            SnowFlake.SetActive(false);
	}
	public void Inspector_DefaultSetting()
	{
        // These are the same defaults scr_DataManager.LoadSetting uses when there is no settings
        // file.
        v_sensitivity = 8f;
        v_slidingSpeed = 6f;
        v_fallingSpeed = 8f;
        v_soundFX = 10f;
        displayPad = true;
        displaySnow = true;

        GUI_Sensitivity.GetComponent<Slider>().value = v_sensitivity;
        GUI_SlidingSpeed.GetComponent<Slider>().value = v_slidingSpeed;
        GUI_FallingSpeed.GetComponent<Slider>().value = v_fallingSpeed;
        GUI_SoundFX.GetComponent<Slider>().value = v_soundFX;
        GUI_DisplayPad.GetComponent<Toggle>().isOn = displayPad;
        GUI_DisplaySnow.GetComponent<Toggle>().isOn = displaySnow;

        // Calling the handlers derives the static values and applies the volume, pad colour and
        // snow state from the new raw values.
        Inspector_ChangeSensitivity(v_sensitivity);
        Inspector_ChangeSlidingSpeed(v_slidingSpeed);
        Inspector_ChangeFallingSpeed(v_fallingSpeed);
        Inspector_ChangeSoundFX(v_soundFX);
        Inspector_DisplayPad(displayPad);
        Inspector_DisplaySnowFlake(displaySnow);
	}

    private void InitiallizeSetting()
    {
        // This relies on scr_DataManager having loaded its settings in Awake, which runs before
        // this Start.
        v_sensitivity = dataManager.GetComponent<scr_DataManager>().sensitivity;
        v_slidingSpeed = dataManager.GetComponent<scr_DataManager>().slidingSpeed;
        v_fallingSpeed = dataManager.GetComponent<scr_DataManager>().fallingSpeed;
        v_soundFX = dataManager.GetComponent<scr_DataManager>().soundFX;
        displayPad = dataManager.GetComponent<scr_DataManager>().displayPad;
        displaySnow = dataManager.GetComponent<scr_DataManager>().displaySnow;

        GUI_Sensitivity.GetComponent<Slider>().value = v_sensitivity;
        GUI_SlidingSpeed.GetComponent<Slider>().value = v_slidingSpeed;
        GUI_FallingSpeed.GetComponent<Slider>().value = v_fallingSpeed;
        GUI_SoundFX.GetComponent<Slider>().value = v_soundFX;
        GUI_DisplayPad.GetComponent<Toggle>().isOn = displayPad;
        GUI_DisplaySnow.GetComponent<Toggle>().isOn = displaySnow;

        Inspector_ChangeSensitivity(v_sensitivity);
        Inspector_ChangeSlidingSpeed(v_slidingSpeed);
        Inspector_ChangeFallingSpeed(v_fallingSpeed);
        Inspector_ChangeSoundFX(v_soundFX);
        Inspector_DisplayPad(displayPad);
        Inspector_DisplaySnowFlake(displaySnow);
    }
}
