using UnityEngine;

/// <summary>
/// Holds the dogs, which one the player controls, and the touch joysticks.
/// </summary>
public class dogsactive : MonoBehaviour
{
	public GameObject[] dogs;
	public int active;
	public GameObject joysticks;

	public GameObject getActivePlayer ()
	{
		return dogs [active];
	}
}
