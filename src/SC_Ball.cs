using UnityEngine;

public class SC_Ball : MonoBehaviour {
    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {

        // Balls that fall below y = -10 are removed so lost balls do not pile up.
        if (transform.position.y < -10) {
            Destroy(this.gameObject);
        }
    }
}
