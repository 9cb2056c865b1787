/*
 * Turns 2D physics gravity in 22.5-degree steps among sixteen directions, driven by the E and R
 * keys or by a value set through getMobileInput. Each frame, Update refreshes the static coolDown
 * from scr_SettingManager.sensitivity. Once inputTimer has reached it, Update calls
 * gravityDirectionChange on every frame. That call applies Physics2D.gravity even when no step is
 * taken, and only a step resets the timer. Holding a key, or leaving mobileInput at ±1, therefore
 * steps once per cool-down.
 */
using UnityEngine;

public class scr_GravityChanger : MonoBehaviour {

    // inspector visible variable
    public GameObject playerPrefab;
    public Transform playerTransform;

    /// <summary>
    /// Index 1..16: 1 points up (0, 1), 5 right, 9 down and 13 left; raising the index turns
    /// clockwise.
    /// </summary>
    public  int gravityDirection;
    public float gravX;
    public float gravY;

    const float gravitationalAcc = 9.81f;
    public static float coolDown;
    private float inputTimer;
    /// <summary>
    /// -1 steps the index up, 1 steps it down and 0 does nothing; the value stays set until
    /// getMobileInput changes it.
    /// </summary>
    public int mobileInput;

	// Use this for initialization
	void Awake () {
		
	}

    void Start()
    {
        // 9 is straight down, matching ordinary gravity at start.
        gravityDirection = 9;       
        // Starting the timer at the current cool-down lets a step happen on the first frame,
        // unless the cool-down has grown by then.
        inputTimer = coolDown;
        mobileInput = 0;
    }
	
	// Update is called once per frame
	void Update () {

        // Seconds between steps; e.g. slider 8 gives 0.05 - 8 * 0.003 = 0.026 s.
        coolDown = scr_SettingManager.sensitivity;
        // input timer accumulation => independent from update framerate
        if (inputTimer < coolDown)
        {
            inputTimer += Time.deltaTime;
        }

        if (inputTimer >= coolDown)
        {
            gravityDirectionChange(mobileInput);
        }
    }


    // method
    public void gravityDirectionChange(int flipDirection)
    {
        // Both branches can run in one call (E with R, or a key with the opposite pad value); they
        // then cancel out, yet the timer is still reset.
        if (flipDirection == -1 || Input.GetKey(KeyCode.E))
        {
            // Wraps 16 back to 1 so the index stays in 1..16.
            if (gravityDirection == 16)
            {
                gravityDirection = 1;
            }
            else
            {
                gravityDirection += 1;
            }
            inputTimer = 0.0f;
        }
        if (flipDirection == 1 || Input.GetKey(KeyCode.R))
        {
            if (gravityDirection == 1)
            {
                gravityDirection = 16;
            }
            else
            {
                gravityDirection -= 1;
            }
            inputTimer = 0.0f;
        }


        getXYComponent();

        // The components are unit length, so every direction pulls with the full 9.81.
        Physics2D.gravity = new Vector2(gravX * gravitationalAcc,gravY * gravitationalAcc);
    }

    /// <summary>
    /// Each step turns 22.5 degrees on the unit circle; any value outside 1..16 leaves the last
    /// components in place.
    /// </summary>
    private void getXYComponent()
    {
        switch(gravityDirection)
        {
            case 1:
                gravX = 0f;
                gravY = 1f;
                break;
            case 2:
                gravX = .3827f;
                gravY = .9239f;
                break;
            case 3:
                gravX = .7071f;
                gravY = .7071f;
                break;
            case 4:
                gravX = .9239f;
                gravY = .3827f;
                break;
            case 5:
                gravX = 1f;
                gravY = 0f;
                break;
            case 6:
                gravX = .9239f;
                gravY = -.3827f;
                break;
            case 7:
                gravX = .7071f;
                gravY = -.7071f;
                break;
            case 8:
                gravX = .3827f;
                gravY = -.9239f;
                break;
            case 9:
                gravX = 0f;
                gravY = -1f;
                break;
            case 10:
                gravX = -.3827f;
                gravY = -.9239f;
                break;
            case 11:
                gravX = -.7071f;
                gravY = -.7071f;
                break;
            case 12:
                gravX = -.9239f;
                gravY = -.3827f;
                break;
            case 13:
                gravX = -1f;
                gravY = 0f;
                break;
            case 14:
                gravX = -.9239f;
                gravY = .3827f;
                break;
            case 15:
                gravX = -.7071f;
                gravY = .7071f;
                break;
            case 16:
                gravX = -.3827f;
                gravY = .9239f;
                break;

        }
    }

    public void getMobileInput(int input)
    {
        mobileInput = input;
    }

    
}
