/*
 * A test scene component that creates two gravity-free rigidbody objects as its children, one unit
 * left and right of it. It joins them with a SpringJoint and a Rope on the first object, and draws
 * the rope with RopeGraphics. Update pulls the rope segment toward the connected segment only
 * while onlyInCollisions is true.
 */
using UnityEngine;

public class TestRope : MonoBehaviour {
    public GameObject prefabObj1;
    public GameObject prefabObj2;

    private GameObject obj1;
    private GameObject obj2;
    private GameObject middle;
    public float scaleX;
    public float scaleY;
    public float speedX;
    public float speedY;

    private SpringJoint handle1;
    private SpringJoint handle2;

    private Rope rope;
    private RopeGraphics ropeGraphics;

    private void Awake() {
        obj1 = GameObject.Instantiate(prefabObj1) as GameObject;
        obj2 = GameObject.Instantiate(prefabObj2) as GameObject;

        Rigidbody phys1 = obj1.AddComponent<Rigidbody>();
        Rigidbody phys2 = obj2.AddComponent<Rigidbody>();
        phys1.useGravity = false;
        phys2.useGravity = false;

        obj1.transform.parent = this.transform;
        obj2.transform.parent = this.transform;

        obj1.transform.localPosition = new Vector3(-1f, 1f, 0f);
        obj2.transform.localPosition = new Vector3(1f, 1f, 0f);

        rope = obj1.AddComponent<Rope>();

        // The segment count scales with rope length over average scale. With localScale (1,1,1)
        // and ropeLength 4, nSegments is 40; at scale 2 it is 20.
        float averageScale = (obj1.transform.localScale.x + obj1.transform.localScale.y + obj1.transform.localScale.z) / 3f;
        rope.ropeLength = 4f;
        rope.nSegments = Mathf.RoundToInt((10f * rope.ropeLength) / averageScale);

        rope.onlyInCollisions = false;
        rope.ropeSegment = obj1;
        rope.architecture = new byte[] { 1 };

        rope.lockConnect = false;

        handle1 = obj1.AddComponent<SpringJoint>();
        handle1.spring = 10000f;
        handle1.damper = 3000f;
        handle1.connectedBody = obj2.GetComponent<Rigidbody>();

        // With min and max distance both 0, the spring pulls the joint toward zero separation from
        // the offset anchor. Spring 10000 and damper 3000 make that pull stiff.
        handle1.minDistance = 0f;
        handle1.maxDistance = 0f;
        handle1.anchor = new Vector3(0f, 0f, -2f);

        ropeGraphics = rope.gameObject.AddComponent<RopeGraphics>();
        // The material is loaded from Resources, and the tint is set on the loaded material
        // itself, so anything else using it sees the same tint.
        ropeGraphics.material = Resources.Load("Materials/Tethers/LightningBolt") as Material;
        ropeGraphics.material.SetColor("_Tint", new Color(0.7f, 0.5f, 0.333f, 1f));
        ropeGraphics.scaleFactor = 0.05f;

        ropeGraphics.connectedSegment = rope.connectedSegment.gameObject;
        ropeGraphics.ropeSegment = rope.ropeSegment.gameObject;
    }

    private void Update() {
        // Awake sets onlyInCollisions to false, so this pull runs only if something switches it
        // on. The force grows with distance times 1000 times frame time: a 2-unit gap at 0.02 s
        // gives 40.
        if(rope.onlyInCollisions) {
            float force = Vector3.Distance(rope.ropeSegment.transform.position, rope.connectedSegment.transform.position) * 1000f * Time.deltaTime;
            rope.ropeSegment.rigidbody.AddForceAtPosition((rope.connectedSegment.transform.position - rope.ropeSegment.transform.position).normalized * force, rope.ropeSegment.transform.position);
        }
    }
}
