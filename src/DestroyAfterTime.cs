/*
 * Destroys its own GameObject lifeTime seconds after Start, using Start as a coroutine.
 */
using UnityEngine;
using System.Collections;

public class DestroyAfterTime : MonoBehaviour {
    public float lifeTime;

    IEnumerator Start () {
        yield return new WaitForSeconds(lifeTime);

        Destroy(gameObject);
    }
}
