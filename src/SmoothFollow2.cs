/*
 * Each frame, eases the camera toward a point height above and distance behind target, in target's
 * local space. It then turns toward target, gradually or at once depending on smoothRotation.
 * lockRotation then forces zero local rotation.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow2 : MonoBehaviour {

        public Transform target;
        public float distance = 3.0f;
        public float height = 3.0f;
        public float damping = 5.0f;
        public bool smoothRotation = true;
        public float rotationDamping = 10.0f;
        public bool lockRotation;

        // Update is called once per frame
        public void Update()
        {
			var wantedPosition = target.TransformPoint(0, height, -distance);
			// Lerp by deltaTime times damping closes that fraction of the gap each frame; e.g.
			// damping 5 at 0.02 s per frame covers 10%.
			transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);

			if (smoothRotation)
            {
				var wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
				transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);

            }
            else
				transform.LookAt(target, target.up);

            if (lockRotation)
				transform.localRotation = Quaternion.EulerAngles(0, 0, 0);

        }
}
