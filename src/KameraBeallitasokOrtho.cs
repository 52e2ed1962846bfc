/*
 * Pans the camera over the board in top-down mode, which is when AdatGyujto.KameraOrtoNem is
 * false, while the stage is not yet won. Start seeds MozgoVector from the camera's scene position.
 * Each Update first writes MozgoVector back to the camera and only then changes it from a
 * two-finger or mouse drag, so a drag shows up on the next frame.
 */
using UnityEngine;

public class KameraBeallitasokOrtho : MonoBehaviour {
	public Vector3 delta = Vector3.zero; //should be public, you can use it for something else.
	Vector3 lastPos = Vector3.zero;
	public float MoveSpeed = 0.1f;
	public Vector3 MozgoVector = new Vector3(0f,9.244359f,1.102013f);
	// Use this for initialization
	void Start () {
		MozgoVector = gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (AdatGyujto.NotWonTheStage) {
				if (!AdatGyujto.KameraOrtoNem) {
			
						gameObject.transform.position = MozgoVector;
						if (Input.touchCount == 2) {
								if (Input.GetTouch (0).phase == TouchPhase.Moved) {
										Touch touch1 = Input.GetTouch (0);
										Touch touch2 = Input.GetTouch (1);
										Vector2 touch2LastPos = (touch2.position - touch2.deltaPosition);
										if (touch2LastPos.x - touch1.position.x > 2) {
												// The camera moves opposite to the first finger,
												// scaled by MoveSpeed: a deltaPosition.x of 20 with
												// MoveSpeed 0.1 shifts x by -2.
												MozgoVector.x -= touch1.deltaPosition.x * MoveSpeed;
										}
										if (touch2LastPos.x - touch1.position.x < 2) {
												MozgoVector.x -= touch1.deltaPosition.x * MoveSpeed;
										}
										if (touch2LastPos.y - touch1.position.y > 2) {
												MozgoVector.z -= touch1.deltaPosition.y * MoveSpeed;
										}
										if (touch2LastPos.y - touch1.position.y < 2) {
												MozgoVector.z -= touch1.deltaPosition.y * MoveSpeed;
										}
								}
						}

						if (Input.GetMouseButtonDown (0)) {
								lastPos = Input.mousePosition;
						} else if (Input.GetMouseButton (0)) {
								// Screen y maps to world z, so dragging the mouse up pans the
								// camera toward smaller z.
								delta = Input.mousePosition - lastPos;
								if (delta.x > 2) {
										MozgoVector.x -= delta.x * MoveSpeed;
								}
								if (delta.x < 2) {
										MozgoVector.x -= delta.x * MoveSpeed;
								}
								if (delta.y > 2) {
										MozgoVector.z -= delta.y * MoveSpeed;
								}
								if (delta.y < 2) {
										MozgoVector.z -= delta.y * MoveSpeed;
								}

								lastPos = Input.mousePosition;
						}
				}
		}
	}
}
