/*
 * Eases the star toward a fixed point each frame and destroys it once its height reaches that
 * target.
 */
using UnityEngine;

public class Star : MonoBehaviour {

    private Vector3 _finalPos;

	// Use this for initialization
	void Start () {
        _finalPos = new Vector3(1.65f, 3.55f, 0);
	}

    void LateUpdate() {
        transform.position = Vector3.Lerp(transform.position, _finalPos, Time.deltaTime * 10);
        if (transform.position.y >= 3.54f) {
            Destroy(gameObject);
        }
    }
	
}
