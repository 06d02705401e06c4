using UnityEngine;

public class SC_Block : MonoBehaviour {
    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
    }

    /// <summary>
    /// Only a collider tagged Ball counts as a hit; the block is destroyed on its first hit.
    /// </summary>
    void OnCollisionEnter(Collision coll) {
        Vector3 v, ve;
        float rot, pitch;
        GameObject g = SC_Game.GSC_GAME.MPrefab[(int)MPREFAB.Ball];

        if (coll.collider.tag == "Ball") {

            if (gameObject.name == "BlockRed") {
                v = transform.position;

                // A red block spawns a bonus ball from the Ball prefab moving at speed bPow in a random
                // direction on the XY plane.
                GameObject R = (GameObject)Instantiate(g, v, Quaternion.identity);

                rot = Random.Range(0, 360f);
                rot *= Mathf.Deg2Rad;
                ve.x = Mathf.Cos(rot) * SC_Game.bPow;
                ve.y = Mathf.Sin(rot) * SC_Game.bPow;
                ve.z = 0;
                R.GetComponent<Rigidbody>().velocity = ve;
            }

            // Red blocks leave ParticleDelta2 where they stood and all others ParticleDelta.
            if (gameObject.name == "BlockRed") {
                g = SC_Game.GSC_GAME.MPrefab[(int)MPREFAB.ParticleDelta2];
            } else {
                g = SC_Game.GSC_GAME.MPrefab[(int)MPREFAB.ParticleDelta];
            }


            v = transform.position;
            Instantiate(g, v, Quaternion.identity);

            Destroy(gameObject);

            // Random pitch from 0.5 to 2 so repeated hits sound different.
            pitch = Random.Range(0.5f, 2f);
            SC_SOUND.SePlay(SE_NUM.SE_100_Block01, pitch);

            SC_Game.Score++;
        }
    }
}
