// Stand-in for CharacterMotor, the character motor script of Unity's standard assets (outside code).
// It only holds the movement values that the scripts set; moving the body is the engine's physics, not rebuilt.
using UnityEngine;

public class CharacterMotor : MonoBehaviour {
	public CharacterMotorMovement movement = new CharacterMotorMovement ();
}

public class CharacterMotorMovement {
	public Vector3 velocity;
	public float gravity = 60;
}
