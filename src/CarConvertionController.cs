/*
 * Switches the player between robot form and car form behind a blackout screen. CarConvertion
 * reads isCar and schedules hideBlackout together with either ShowCar or HideCar, each 2.5 seconds
 * later, so the swap lands as the blackout ends. ShowCar and HideCar move one form to the other's
 * position, toggle the controls, joystick and camera, and flip isCar so the next call goes the
 * other way.
 */
using UnityEngine;
using UnityStandardAssets.Vehicles.Car; //need this
using RCC_Project;
using UnityStandardAssets.Characters.ThirdPerson;


public class CarConvertionController : MonoBehaviour {
	public GameObject Robot;
	public GameObject Carobj;
	public GameObject RobotControls ;
	public GameObject CarControls;
	public GameObject joyStick;
	public GameObject particals;
	public GameObject blackoutScreen;
	public GameObject RCCDemoSceneMainCamera;
    public GameObject CarConvertionAnimatio;
    public GameObject flyconvertionAnimation;

    /// <summary>
    /// While true, the next CarConvertion turns the robot into the car; it starts true.
    /// </summary>
    public bool isCar = true;
	public bool ShowCarAnim = true;
	public bool flyAnimFlag = true; //for convertion fly animation
	// Use this for initialization
	void Start () {
       
    }
	// Update is called once per frame
	void Update () {

	}
	public void CarConvertion()
	{
		if (isCar)
		{
          blackoutScreen.gameObject.SetActive(true);
          Invoke("hideBlackout", 2.5f);

            Debug.Log("set car postion");

          Invoke("ShowCar", 2.5f);
        }


        else
        {
            blackoutScreen.gameObject.SetActive(true);
            Invoke("hideBlackout", 2.5f);
            

			Debug.Log("Set robo positioin");

			Invoke("HideCar", 2.5f);
		}
	}
	/// <summary>
	/// Shows the fly-conversion animation, which hideFlyAnim hides again two seconds later.
	/// </summary>
	void ShowFlyAnimation()
	{
		flyconvertionAnimation.gameObject.SetActive (true);
		Invoke ("hideFlyAnim", 2f);
	}
	void hideFlyAnim()
	{
		flyconvertionAnimation.gameObject.SetActive (false);
	}
	void hidepartical()
	{
		particals.gameObject.SetActive (false);
	}
	void hideBlackout()
	{
		blackoutScreen.gameObject.SetActive (false);
	}
    /// <summary>
    /// Static, so one count of car conversions is shared by every instance, and neither Start nor a
    /// scene load resets it.
    /// </summary>
    static public int cont = 0;
	void ShowCar()
	{
        
        cont++;
        if(cont==1)//its because when we first convert car .. it appear high above so that rig. of car is formed  .. !
        {
         }
        Carobj.transform.GetChild(0).position = Robot.transform.GetChild(1).position;
        // Lifts the car one unit above the robot's spot; for example, a robot child at (3, 0, 5)
        // puts the car's first child at (3, 1, 5).
        Carobj.transform.GetChild(0).position = new Vector3(Carobj.transform.GetChild(0).position.x,Carobj.transform.GetChild(0).position.y+1 ,Carobj.transform.GetChild(0).position.z);

        // The particle object is hidden one second after the swap.
        Invoke ("hidepartical", 1f);
		Robot.gameObject.SetActive (false);
		RobotControls.gameObject.SetActive (false);
		joyStick.gameObject.SetActive (false);
		Carobj.gameObject.SetActive (true);
		CarControls.gameObject.SetActive (true);
		RCCDemoSceneMainCamera.gameObject.SetActive (true);

		isCar = false;
	}
	void HideCar()
	{

       particals.transform.position = Carobj.transform.GetChild(0).position;
		// The car's first child and the robot's second child carry the copied positions, so
		// reordering either hierarchy changes where the forms appear.
		Robot.transform.GetChild (1).position = Carobj.transform.GetChild (0).position;
        
        
        Invoke("hidepartical", 1f);
        Debug.Log("robo position");
        Debug.Log("carobj" +Carobj.transform.position);
      
        Carobj.gameObject.SetActive(false);
        CarControls.gameObject.SetActive(false);

        Robot.gameObject.SetActive(true);
        RobotControls.gameObject.SetActive(true);
        joyStick.gameObject.SetActive(true);

        isCar = true;

        // The demo camera is turned off here and on in ShowCar, so it follows the car form.
        RCCDemoSceneMainCamera.gameObject.SetActive(false);

    }
    void flyconvertionAnimationFunction()
    {
        flyconvertionAnimation.gameObject.SetActive(true);
        Invoke("CancelflyconvertionAnimation", 2f);
    }
    void CancelflyconvertionAnimation()
    {
        flyconvertionAnimation.gameObject.SetActive(false);
    }


}
