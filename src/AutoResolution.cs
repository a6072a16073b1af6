/*
 * Pins this object horizontally to the left or right edge of ncam's view, keeping its y and z;
 * with None it stays put. Update reruns Awake every frame and the class runs in edit mode, so the
 * object follows screen size changes in the editor too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class AutoResolution : MonoBehaviour {

	public float Marging;
	public GameObject ncam ;
	public Alignment alignment = Alignment.None;
	
	private Vector3 screenPosition = new Vector3(0f, 0f,0f);
	
	public enum Alignment {
		Left,
		Right,
        None,
	}
	
	void Awake()
	{
	float bounds = 0.0f;
            // Half the rendered width, so the object's side, not its centre, sits Marging from the
            // edge; zero without a renderer.
            if (renderer != null)
            {
                bounds = renderer.bounds.size.x/2;
            }

            if (alignment == Alignment.Left)
            {
                // Viewport x 0 at the object's camera distance gives the left edge; e.g. edge -8,
                // Marging 0.5, half width 1 gives x -6.5.
                screenPosition = new Vector3(0f, 0f, Mathf.Abs(ncam.camera.transform.position.z - transform.position.z));

                Vector3 worldUpperLeft = ncam.camera.ViewportToWorldPoint(screenPosition); transform.position = new Vector3(worldUpperLeft.x + Marging + bounds, transform.position.y, transform.position.z);
            }
            else if (alignment == Alignment.Right)
            {
                screenPosition = new Vector3(1f, 1f, Mathf.Abs(ncam.camera.transform.position.z - transform.position.z));

                Vector3 worldUpperLeft = ncam.camera.ViewportToWorldPoint(screenPosition); transform.position =new Vector3(worldUpperLeft.x - Marging - bounds, transform.position.y, transform.position.z);
            }
	}

	void Update () {
		Awake();
	
	}
}
