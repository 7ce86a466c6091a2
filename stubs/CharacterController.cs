// Stand-in for the engine's character controller (namespace UnityEngine): it moves its object's
// transform and stops on a flat ground at y = 0.
namespace UnityEngine
{
	public class CharacterController : Component
	{
		// True while the character stands on the ground.
		public bool isGrounded
		{
			get { return transform.position.y <= 0; }
		}

		public void Move(Vector3 motion)
		{
			Vector3 position = transform.position + motion;
			if (position.y < 0)
				position.y = 0;
			transform.position = position;
		}
	}
}
