using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
[AddComponentMenu("Character/Character Motor")]
public class CharacterMotor : MonoBehaviour
{
	// The direction to move in, in world space, set by an input controller each frame.
	public Vector3 inputMoveDirection = Vector3.zero;
	// Is the jump button held down?
	public bool inputJump = false;
	
	// How fast does the character walk, in units a second?
	public float speed = 6.0f;
	
	// How fast does the character leave the ground when it jumps?
	public float jumpSpeed = 4.0f;
	
	// How fast does the character's fall speed up?
	public float gravity = 10.0f;
	
	public CharacterMotorSliding sliding = new CharacterMotorSliding();
	
	private CharacterController controller;
	private Vector3 velocity = Vector3.zero;

	public virtual void Awake () {
		controller = GetComponent<CharacterController>();
	}

	public virtual void Update () {
		// Walking sets the horizontal velocity; the vertical one is kept for jumps and falls.
		Vector3 walk = inputMoveDirection * speed;
		velocity = new Vector3(walk.x, velocity.y, walk.z);
		if (controller.isGrounded)
			velocity.y = inputJump ? jumpSpeed : 0;
		velocity.y -= gravity * Time.deltaTime;
		controller.Move(velocity * Time.deltaTime);
	}
}
