// Stand-ins for the outside scripts that flying.cs calls: a touch joystick and a character kit's
// attack trigger and motor. Only the members it calls; they do nothing of their own.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
	public Vector2 speed;
}

public class AttackTriggerC : MonoBehaviour
{
	public GameObject mainModel;
}

public class CharacterMotorC : MonoBehaviour
{
	public CharacterMotorMovement movement = new CharacterMotorMovement ();
}

public class CharacterMotorMovement
{
	public float gravity;
}
