using UnityEngine;

[System.Serializable]
public class CharacterMotor : MonoBehaviour
{
	// The direction to move in, in world space, set by an input controller each frame.
	public Vector3 inputMoveDirection = Vector3.zero;
	// Is the jump button held down?
	public bool inputJump = false;
}
