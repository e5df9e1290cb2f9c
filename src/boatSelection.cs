/*
 * Lets the player pick one of four boats by clicking its thumbnail. The clicked thumbnail and the
 * large preview show that boat's selected texture, and the other thumbnails show their unselected
 * textures. The choice is kept as 1 to 4 in the static texture_no.
 */
using System;
using UnityEngine;

[Serializable]
public class boatSelection : MonoBehaviour
{
	public GUITexture main_boat;
	public GUITexture boat1;
	public GUITexture boat2;
	public GUITexture boat3;
	public GUITexture boat4;
	public Texture selected_boat1;
	public Texture selected_boat2;
	public Texture selected_boat3;
	public Texture selected_boat4;
	public Texture unselected_boat1;
	public Texture unselected_boat2;
	public Texture unselected_boat3;
	public Texture unselected_boat4;
	/// <summary>
	/// Static, so the pick outlives this component; it is reset to 1 whenever Start runs.
	/// </summary>
	[NonSerialized]
	public static int texture_no;
	
	public virtual void Start() {
		// Only boat1 is set here; the other thumbnails keep whatever textures they start with.
		main_boat.texture = selected_boat1;
		boat1.texture = selected_boat1;
		boatSelection.texture_no = 1;
	}
	
	public virtual void Update() {
		if (Input.GetMouseButtonDown(0)) {
			// The checks are separate ifs, so when a click hits overlapping thumbnails, the last
			// match wins.
			if (boat1.HitTest(Input.mousePosition)) {
				main_boat.texture = selected_boat1;
				boat1.texture = selected_boat1;
				boat2.texture = unselected_boat2;
				boat3.texture = unselected_boat3;
				boat4.texture = unselected_boat4;
				boatSelection.texture_no = 1;
			}
			if (boat2.HitTest(Input.mousePosition)) {
				main_boat.texture = selected_boat2;
				boat2.texture = selected_boat2;
				boat1.texture = unselected_boat1;
				boat3.texture = unselected_boat3;
				boat4.texture = unselected_boat4;
				boatSelection.texture_no = 2;
			}
			if (boat3.HitTest(Input.mousePosition)) {
				main_boat.texture = selected_boat3;
				boat3.texture = selected_boat3;
				boat2.texture = unselected_boat2;
				boat1.texture = unselected_boat1;
				boat4.texture = unselected_boat4;
				boatSelection.texture_no = 3;
			}
			if (boat4.HitTest(Input.mousePosition)) {
				main_boat.texture = selected_boat4;
				boat4.texture = selected_boat4;
				boat2.texture = unselected_boat2;
				boat3.texture = unselected_boat3;
				boat1.texture = unselected_boat1;
				boatSelection.texture_no = 4;
			}
		}
	}
	
	public virtual void Main() {
	}
	
}
