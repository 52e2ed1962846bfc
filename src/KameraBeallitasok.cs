using UnityEngine;

/// <summary>
/// Orbits the camera around the object tagged "Midpoint" while the stage is unwon and KameraOrtoNem
/// is true. After a win it keeps spinning at the last ForgasSebesseg speed.
/// </summary>
public class KameraBeallitasok : MonoBehaviour {
	private GameObject targetToLookAt;
	bool BalraLokve = false;
	bool JobbraLokve = false;
	float ForgasSebesseg = 0;
	float Visszasz = 0.1f;
	bool KameramegNincsenBeallitva = true;
	Vector3 EZazUjHely = new Vector3(0,0,0);
	public Vector3 delta = Vector3.zero; //should be public, you can use it for something else.
	Vector3 lastPos = Vector3.zero;
	// Use this for initialization
	void Start () {
		// Looked up once. If no object carries the tag, every later use of targetToLookAt in
		// Update throws.
		targetToLookAt = GameObject.FindGameObjectWithTag ("Midpoint");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (AdatGyujto.NotWonTheStage) {
			if (AdatGyujto.KameraOrtoNem) {
				// Re-aimed every frame before any rotation, so the camera always faces the
				// midpoint while it orbits.
				transform.LookAt (targetToLookAt.transform);
				if (Input.touchCount > 0) {
					Touch touch = Input.GetTouch (0);
					// Only a single moving finger drives the orbit. Any other touch state falls to
					// the else branch and allows movement again.
					if (touch.phase == TouchPhase.Moved && Input.touchCount == 1) {
						Vector2 fingerMove = touch.deltaPosition;
						// The speed added each frame grows with the band of the finger's move in the
						// frame: 3-4 adds 4, 4-5 adds 6, 5-7 adds 8 and over 7 adds 10. Values exactly
						// on a bound, such as 4 or 5, hit no band and add nothing.
						if (  Mathf.Abs(fingerMove.x) > 3 && Mathf.Abs(fingerMove.x) < 4)
						{
							//We move the cam
							if (fingerMove.x > 0)
							{
								BalraLokve = true;
								JobbraLokve = false;
								//We turn off the other move
								ForgasSebesseg += 4f;
								// Set while a drag is turning the camera. It is cleared when the
								// touch stops, no touch is present, or the mouse button is
								// released.
								AdatGyujto.MozgasTiltva = true;
							}
							if (fingerMove.x < 0)
							{
								JobbraLokve = true;
								BalraLokve = false;
								//We turn off the other move
								ForgasSebesseg += 4f;
								AdatGyujto.MozgasTiltva = true;
							}
						}
						if (Mathf.Abs(fingerMove.x) > 4 && Mathf.Abs(fingerMove.x) < 5)
						{
							//We move the cam
							if (fingerMove.x > 0)
							{
								BalraLokve = true;
								JobbraLokve = false;
								//We turn off the other move
								ForgasSebesseg += 6f;
								AdatGyujto.MozgasTiltva = true;
							}
							if (fingerMove.x < 0)
							{
								JobbraLokve = true;
								BalraLokve = false;
								//We turn off the other move
								ForgasSebesseg += 6f;
								AdatGyujto.MozgasTiltva = true;
							}
						}
						if (Mathf.Abs(fingerMove.x) > 5 && Mathf.Abs(fingerMove.x) < 7)
						{
							//We move the cam
							if (fingerMove.x > 0)
							{
								BalraLokve = true;
								JobbraLokve = false;
								//We turn off the other move
								ForgasSebesseg += 8f;
								AdatGyujto.MozgasTiltva = true;
							}
							if (fingerMove.x < 0)
							{
								JobbraLokve = true;
								BalraLokve = false;
								//We turn off the other move
								ForgasSebesseg += 8f;
								AdatGyujto.MozgasTiltva = true;
							}
						}
						if (Mathf.Abs(fingerMove.x) > 7)
						{
							//We move the cam
							if (fingerMove.x > 0)
							{
								BalraLokve = true;
								JobbraLokve = false;
								//We turn off the other move
								ForgasSebesseg += 10f;
								AdatGyujto.MozgasTiltva = true;
							}
							if (fingerMove.x < 0)
							{
								JobbraLokve = true;
								BalraLokve = false;
								//We turn off the other move
								ForgasSebesseg += 10f;
								AdatGyujto.MozgasTiltva = true;
							}
						}
					}
					else{
						AdatGyujto.MozgasTiltva = false;
					}
				}
				else{
					AdatGyujto.MozgasTiltva = false;
				}

				// The press only records the start point. Dragging compares against lastPos, which
				// is reset at the end of each frame, so delta is per-frame movement.
				if (Input.GetMouseButtonDown (0)) {
					lastPos = Input.mousePosition;
				} else if (Input.GetMouseButton (0)) {
					delta = Input.mousePosition - lastPos;
					if (Mathf.Abs (delta.x) > 3 && Mathf.Abs (delta.x) < 4) {
						if (delta.x > 0) {
							BalraLokve = true;
							JobbraLokve = false;
							//We turn off the other move
							ForgasSebesseg += 4f;
							AdatGyujto.MozgasTiltva = true;
						}
						if (delta.x < 0) {
							JobbraLokve = true;
							BalraLokve = false;
							//We turn off the other move
							ForgasSebesseg += 4f;
							AdatGyujto.MozgasTiltva = true;
						}
					}
					if (Mathf.Abs (delta.x) > 4 && Mathf.Abs (delta.x) < 5) {
						if (delta.x > 0) {
							BalraLokve = true;
							JobbraLokve = false;
							//We turn off the other move
							ForgasSebesseg += 6f;
							AdatGyujto.MozgasTiltva = true;
						}
						if (delta.x < 0) {
							JobbraLokve = true;
							BalraLokve = false;
							//We turn off the other move
							ForgasSebesseg += 6f;
							AdatGyujto.MozgasTiltva = true;
						}
					}
					if (Mathf.Abs (delta.x) > 5 && Mathf.Abs (delta.x) < 7) {
						if (delta.x > 0) {
							BalraLokve = true;
							JobbraLokve = false;
							//We turn off the other move
							ForgasSebesseg += 8f;
							AdatGyujto.MozgasTiltva = true;
						}
						if (delta.x < 0) {
							JobbraLokve = true;
							BalraLokve = false;
							//We turn off the other move
							ForgasSebesseg += 8f;
							AdatGyujto.MozgasTiltva = true;
						}
					}
					if (Mathf.Abs (delta.x) > 7) {
						if (delta.x > 0) {
							BalraLokve = true;
							JobbraLokve = false;
							//We turn off the other move
							ForgasSebesseg += 10f;
							AdatGyujto.MozgasTiltva = true;
						}
						if (delta.x < 0) {
							JobbraLokve = true;
							BalraLokve = false;
							//We turn off the other move
							ForgasSebesseg += 10f;
							AdatGyujto.MozgasTiltva = true;
						}
					}
					
					// Resetting here keeps delta relative to the last frame rather than to the
					// press point.
					lastPos = Input.mousePosition;
				}
				
				// Release clears both directions, but ForgasSebesseg keeps its value and is reused by
				// the spin after a win.
				if(Input.GetMouseButtonUp(0))
				{
					JobbraLokve = false;
					BalraLokve = false;
					
					AdatGyujto.MozgasTiltva = false;
				}
				
				// ForgasSebesseg is multiplied by deltaTime, so this caps the orbit at 50 degrees per
				// second (about 0.83 degrees per frame at 60 fps).
				if (ForgasSebesseg > 50) {
					ForgasSebesseg = 50;
				}
				
				if (JobbraLokve) {
					// Jobbra and Balra rotate in opposite senses around the vertical axis through
					// the midpoint.
					transform.RotateAround (targetToLookAt.transform.position, -Vector3.up, Time.deltaTime * ForgasSebesseg);
					
				}
				
				
				if (BalraLokve) {
					transform.RotateAround (targetToLookAt.transform.position, Vector3.up, Time.deltaTime * ForgasSebesseg);
					
				}
			}
			// The preset position is applied only after 0.1 seconds of unwon time have passed.
			if (Visszasz > 0) {
				Visszasz -= Time.deltaTime;
			}

			// One-shot placement chosen by CameraBeallit. A value outside 3-20 matches no case, so
			// the flag stays true and the switch is re-checked every frame without moving the
			// camera.
			if (Visszasz <= 0 && KameramegNincsenBeallitva) {
			switch (AdatGyujto.CameraBeallit)
			{
			
			case 3 :  
				// Higher settings pull the camera back along -x and raise it, while z alternates
				// between 0 and -0.5.
				EZazUjHely = new Vector3(-6f,13f,0f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
				
			case 4 : 
				EZazUjHely = new Vector3(-7f,14f,-0.5f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
				
			case 5 : 
				EZazUjHely = new Vector3(-8f,15f,0f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
				
			case 6 : 
				EZazUjHely = new Vector3(-8f,16f,-0.5f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
				
			case 7 : 
				EZazUjHely = new Vector3(-10f,17f,0f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;

			case 8 : 
				EZazUjHely = new Vector3(-11f,17f,-0.5f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
				
			case 9 : 
				EZazUjHely = new Vector3(-12f,18f,0f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
				
			case 10 : 
				EZazUjHely = new Vector3(-13f,18f,-0.5f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
				
			case 11 : 
				EZazUjHely = new Vector3(-14f,18f,0f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;

			case 12 : 
				EZazUjHely = new Vector3(-15f,18f,-0.5f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
				
			case 13 : 
				EZazUjHely = new Vector3(-16f,19f,0f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
				
			case 14 : 
				EZazUjHely = new Vector3(-17f,19f,-0.5f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
				
			case 15 : 
				EZazUjHely = new Vector3(-18f,19f,0f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;

			case 16 : 
				EZazUjHely = new Vector3(-19f,20f,-0.5f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
				
			case 17 : 
				EZazUjHely = new Vector3(-20f,21f,0f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
				
			case 18 : 
				EZazUjHely = new Vector3(-21f,22f,-0.5f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
				
			case 19 : 
				EZazUjHely = new Vector3(-22f,23f,0f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;

			case 20 : 
				EZazUjHely = new Vector3(-23f,25f,-0.5f);
				gameObject.transform.position = EZazUjHely;
				KameramegNincsenBeallitva = false;
				break;
			}
		}


		}
		// Runs even while the orbit code is active in the same frame's branch structure. When
		// ForgasSebesseg is still 0, the camera does not move.
		if (!AdatGyujto.NotWonTheStage) {
			transform.RotateAround(targetToLookAt.transform.position, Vector3.up, Time.deltaTime * ForgasSebesseg);
		}


	}

}
