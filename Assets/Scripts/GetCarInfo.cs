/*
 * Each frame, reads the attached drivetrain and rigidbody into public gear label, RPM and speed
 * fields for other components to display.
 */
using UnityEngine;

public class GetCarInfo : MonoBehaviour {
	private Drivetrain drivetrain;
	private int shift;
	private int sign = 1;
	public string gearLabel = "N";
	public float RPM;
	public float speedMph;
	public float speedKph;
	
	
	void Start () {
		drivetrain = GetComponent<Drivetrain>();
	}
	
	// Update is called once per frame
	void Update () {
		doGearReading ();
		RPM = drivetrain.rpm;
		// Velocity is treated as metres per second: 2.2369363 converts it to mph and 3.6 to km/h,
		// so 10 m/s reads about 22.4 mph.
		speedMph = rigidbody.velocity.magnitude * 2.2369363f;
		speedKph = rigidbody.velocity.magnitude * 3.6f;
	}
	
	void doGearReading(){
		sign = 1;
		shift = 0;

		
		if(drivetrain.gear < drivetrain.neutral){
			gearLabel = "R";
		}
		
		if(drivetrain.gear == drivetrain.neutral){
			gearLabel = "N";
		}
		
	
		// Gear index 2 shows label 1, so gear 4 shows 3; an index no branch matches keeps the
		// previous label.
		if(drivetrain.gear == 2){
			gearLabel = "1";
		}
		
		if(drivetrain.gear == 3){
			gearLabel = "2";
		}
		
		if(drivetrain.gear == 4){
			gearLabel = "3";
		}
		
		if(drivetrain.gear == 5){
			gearLabel = "4";
		}
		
		if(drivetrain.gear == 6){
			gearLabel = "5";
		}
		
		if(drivetrain.gear == 7){
			gearLabel = "6";
		}
	}
}
