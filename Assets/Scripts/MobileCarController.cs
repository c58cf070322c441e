/*
 * Maps public fields, set by other code, to the inputs CarController reads through GetInput; flags
 * become full or zero pedal values, and gear flags step one gear from the drivetrain's current
 * gear.
 */
using UnityEngine;

public class MobileCarController : CarController {
  public float extSteer;
  public bool extThrottle = false;
  public bool extBrake = false;
  public bool extHandbrake = false;
  public bool extGearup = false;
  public bool extGeardown = false;

  protected override void GetInput(
      out float throttleInput,
      out float brakeInput,
      out float steerInput,
      out float handbrakeInput,
      out float clutchInput,
      out bool startEngineInput,
      out int targetGear
      ) {

    // Clutch and engine start are never requested here.
    clutchInput = 0f;
    startEngineInput = false;
    bool gearUp = false;
    bool gearDown = false;

    steerInput = extSteer;

    throttleInput = 0f;
	brakeInput = 0f;
    handbrakeInput = 0f;

    // Each pedal is either 0 or exactly 1, never partial.
    if(extThrottle)
      throttleInput = 1; 
    
    if(extBrake)
      brakeInput = 1;
    
    if(extHandbrake)
      handbrakeInput = 1; 

    if(extGearup)
      gearUp = true;
    if(extGeardown)
      gearDown = true;

    // gear selector type input

    targetGear = drivetrain.gear;

    // Both gear flags set cancel out and keep the current gear; the result isn't clamped, so gear
    // 5 plus up gives 6.
    if (gearUp && !gearDown)
      targetGear = targetGear + 1;
    else if (gearDown && !gearUp)
      targetGear = targetGear - 1;
  }
}
