using UnityEngine;
using Xunit;

public class WalkTests
{
	readonly GameObject player = new GameObject("player");
	readonly FPSInputController input;
	readonly CharacterMotor motor;

	public WalkTests()
	{
		input = player.AddComponent<FPSInputController>();
		// The motor is read back rather than added, so adding the input controller must bring a
		// motor along.
		motor = player.GetComponent<CharacterMotor>();
		// Time and Input are static and shared by the tests, so each test resets them.
		Time.deltaTime = 0.1f;
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 0);
		Input.SetButton("Jump", false);
	}

	Vector3 Frames(int count)
	{
		for (int i = 0; i < count; i++)
			player.SendMessage("Update");
		return player.transform.position;
	}

	[Fact]
	public void InputIsClampedToLengthOneThenSquared()
	{
		Input.SetAxis("Horizontal", 1);
		Input.SetAxis("Vertical", 1);
		input.Update();
		Assert.Equal(1, motor.inputMoveDirection.magnitude, 5);
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 0.5f);
		input.Update();
		Assert.Equal(0.25f, motor.inputMoveDirection.z, 5);
	}

	[Fact]
	public void AQuarterTurnTurnsForwardInputSideways()
	{
		float half = (float)System.Math.Sqrt(0.5);
		// This is a quarter turn about y. Rotating forward (0, 0, 1) gives x = 2 * half * half = 1
		// and z = 1 - 2 * half * half = 0.
		player.transform.rotation = new Quaternion(0, half, 0, half);
		Input.SetAxis("Vertical", 1);
		input.Update();
		Assert.Equal(1, motor.inputMoveDirection.x, 5);
		Assert.Equal(0, motor.inputMoveDirection.z, 5);
	}

	[Fact]
	public void HeldForwardInputWalksBySpeedTimesTime()
	{
		Input.SetAxis("Vertical", 1);
		float start = Frames(1).z;
		Vector3 end = Frames(4);
		// Measured from the end of the first frame, four frames of 0.1 s at the default speed of 6
		// cover 2.4.
		Assert.Equal(motor.speed * 0.4f, end.z - start, 4);
		Assert.Equal(0, end.y);
	}

	[Fact]
	public void JumpLiftsTheCharacterAndItLandsAgain()
	{
		Input.SetButton("Jump", true);
		Assert.True(Frames(2).y > 0);
		Input.SetButton("Jump", false);
		// Gravity 10 over 0.1 s takes 1 off the vertical speed each frame, so the character lands
		// well within 20 frames.
		Assert.Equal(Vector3.zero, Frames(20));
	}

	[Fact]
	public void WithNoInputTheCharacterStays()
	{
		player.transform.position = new Vector3(1, 0, 2);
		// On the ground, each frame's fall of -0.1 is clamped back to y = 0, so the position stays
		// exactly the same.
		Assert.Equal(new Vector3(1, 0, 2), Frames(5));
	}
}
