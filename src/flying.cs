/*
 * Switches the player returned by dogsactive between walking and flying. flyingin and flyingout
 * swap the visible buttons and trail objects and change joystick speed, animator layer weight and
 * motor gravity. ups, dows and stop set the up and down flags, which Update turns into vertical
 * moves each frame. Update also ends flight once the controller lands.
 */
using UnityEngine;
using UnityEngine.UI;

public class flying : MonoBehaviour
{
	public Image btn_flyin, btn_flyout;
	public GameObject btn_up, btn_down;

	public bool up,down;
	public bool flying_status;

	float pos_y;

	void Start () {


		left.SetActive (false);
		right.SetActive (false);

		down = false;
		up = false;

		flying_status = false;

		btn_up.SetActive (false);
		btn_down.SetActive (false);

		btn_flyin.gameObject.SetActive (true);
		btn_flyout.gameObject.SetActive (false);
	}

	void Update () 
	{	
		
		// Moves at one unit per second, so at 60 frames per second each frame adds about 0.017
		// units.
		if (up) { 
			GetComponent<dogsactive>().getActivePlayer().GetComponent<CharacterController>().Move( Vector3.up * Time.deltaTime );
		}

		if (down) { 
			GetComponent<dogsactive>().getActivePlayer().GetComponent<CharacterController>().Move( Vector3.down * Time.deltaTime );
		}

		// Descending onto ground ends flight and restores walking.
		if (GetComponent<dogsactive>().getActivePlayer().GetComponent<CharacterController> ().isGrounded && flying_status==true) {
			flyingout ();
			print ("grounded");
		}
	}

	public void flyingin()
	{
		left.SetActive (true);
		right.SetActive (true);
		flying_status = true;

		up = false;
		down = false;

		btn_up.SetActive (true);
		btn_down.SetActive (true);

		btn_flyout.gameObject.SetActive (true);
		btn_flyin.gameObject.SetActive (false);

		// Joystick y speed goes from 15 to 40. The motor is given zero gravity and disabled, so
		// only the Move calls here change height.
		GetComponent<dogsactive> ().joysticks.GetComponent<EasyJoystick> ().speed.y = 40;
		GetComponent<dogsactive> ().getActivePlayer ().GetComponent<AttackTriggerC> ().mainModel.GetComponent<Animator> ().SetLayerWeight (1, 1f);
		GetComponent<dogsactive>().getActivePlayer().GetComponent<CharacterMotorC>().movement.gravity = 0;
		GetComponent<dogsactive>().getActivePlayer().GetComponent<CharacterMotorC>().enabled = false;

		// This one-unit lift takes the controller off the ground, so the grounded check in Update
		// does not end flight on the next frame.
		GetComponent<dogsactive>().getActivePlayer().GetComponent<CharacterController> ().Move (Vector3.up);
	}

	public void flyingout()
	{
		left.SetActive (false);
		right.SetActive (false);
		flying_status = false;

		up = false;
		down = false;

		btn_up.SetActive (false);
		btn_down.SetActive (false);

		btn_flyout.gameObject.SetActive (false);
		btn_flyin.gameObject.SetActive (true);

		GetComponent<dogsactive> ().getActivePlayer ().GetComponent<AttackTriggerC> ().mainModel.GetComponent<Animator> ().SetLayerWeight (1, 0f);

		GetComponent<dogsactive> ().joysticks.GetComponent<EasyJoystick> ().speed.y = 15;
		GetComponent<dogsactive>().getActivePlayer().GetComponent<CharacterMotorC>().movement.gravity = 30;
		GetComponent<dogsactive>().getActivePlayer().GetComponent<CharacterMotorC>().enabled = true;
	}

	/// <summary>
	/// ups and dows each clear the opposite flag, so at most one direction is active.
	/// </summary>
	public void ups()
	{
		down = false;
		up = true;
	}

	public void dows()
	{
		up = false;
		down = true;
	}

	public void stop()
	{
		up = false;
		down = false;
		// Records the player's height where vertical motion stopped.
		pos_y = GetComponent<dogsactive> ().getActivePlayer ().transform.position.y;
	}

	[Header ("trail renderers")]
	[Space]
	public GameObject left, right;
}
