/*
 * Lets the player spawn a ride while standing in a trigger tagged "Ride1" to "RideN". The trigger
 * callbacks set the static rideIndex and show or hide the slide button. SlidePress then
 * instantiates the matching prefab. The static slideCount limits this to one spawn until Start
 * resets it.
 */
using UnityEngine;

public class ThirdPerson : MonoBehaviour
{
	public Animator person;
	public float moveSpeed = 13.0f;
	public float runSpeed = 15.0f;
	public float turnSpeed = 20.0f;
	public AudioClip BtnSound;
	public EasyJoystick Move;

	private float h;
	private float v;

	public GameObject[] ride;
	public static int slideCount;
	public GameObject SlideBtn;
	public static int rideIndex=0;

	public GameObject canvas;
	public GameObject cam;


	
	void Start ()
	{

		canvas.transform.parent.rotation = cam.transform.rotation;
		SlideBtn.SetActive(false);
		slideCount=0;
	}

	void OnTriggerStay(Collider collider)
	{
		// Tags are numbered from 1 but the array from 0, so tag "Ride3" selects ride[2].
		for(int i=1;i<=ride.Length;i++)
		{
			if (collider.gameObject.CompareTag ("Ride"+i))
			{
				rideIndex=i-1;
				SlideBtn.SetActive(true);
			}
		}
		
	}
	
	
	void OnTriggerExit(Collider collider)
	{
		for(int i=1;i<=ride.Length;i++)
		{
			if (collider.gameObject.CompareTag ("Ride"+i))
			{
				SlideBtn.SetActive(false);
				// Leaving resets rideIndex to 0, so a later press would pick ride[0].
				rideIndex=0;
			}
		}
	}
	
	public void SlidePress()
	{
		GetComponent<AudioSource>().clip = BtnSound;
		if (!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play ();
		}
		
		// Once set to 1, further presses only play the sound.
		if (slideCount == 0)
		{

			GameObject newRide = Instantiate(ride[rideIndex], Vector3.zero,Quaternion.identity);
			newRide.SetActive(true);
			SlideBtn.SetActive(false);
			slideCount = 1;
		}
	}
}
