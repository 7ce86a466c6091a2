using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterMotor))]
[AddComponentMenu("Character/FPS Input Controller")]
public class FPSInputController : MonoBehaviour
{
	private CharacterMotor motor;

	// Use this for initialization
	public virtual void Awake () {
		// RequireComponent ensures a CharacterMotor is present for this lookup.
		motor = GetComponent<CharacterMotor>();
	}

	// Update is called once per frame
	public virtual void Update () {
		// Get the input vector from kayboard or analog stick
		var directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		
		// Skipping zero input avoids dividing by a zero length.
		if (directionVector != Vector3.zero) {
			// Get the length of the directon vector and then normalize it
			// Dividing by the length is cheaper than normalizing when we already have the length anyway
			var directionLength = directionVector.magnitude;
			// Diagonal keys give a length of about 1.41, which is clamped to 1. Half stick, 0.5,
			// becomes 0.25 after squaring.
			directionVector = directionVector / directionLength;
			
			// Make sure the length is no bigger than 1
			directionLength = Mathf.Min(1, directionLength);
			
			// Make the input vector more sensitive towards the extremes and less sensitive in the middle
			// This makes it easier to control slow speeds when using analog sticks
			directionLength = directionLength * directionLength;
			
			// Multiply the normalized direction vector by the modified length
			directionVector = directionVector * directionLength;
		}
		
		// Apply the direction to the CharacterMotor
		motor.inputMoveDirection = transform.rotation * directionVector;
		// GetButton reports the held state, so jump stays true for as long as the button is down.
		motor.inputJump = Input.GetButton("Jump");
	}
}
