/*
 * A box sensor that grows its box collider each frame while searching, within per-axis bounds, and
 * restores the original size on Reset. Sense only sets the searching flag; Update does the growth
 * and captures the collider's size on the first searching frame.
 */
using UnityEngine;

namespace RAIN.Sensors
{
	[AddComponentMenu("RAIN/Sensors/ExpandingBoxSensor")]
    public class ExpandingBoxSensor : BoxSensor
    {
        public Vector3 expandRate = Vector3.zero;

        public Vector3 maxSize = Vector3.zero;

        public Vector3 minSize = Vector3.zero;

        public bool searching;

        /// <summary>
        /// A negative x marks that no original size has been captured yet, so Reset skips restoring
        /// until Update has captured one.
        /// </summary>
        private Vector3 _originalSize = new Vector3(-1,0,0);

        public override void Sense()
        {
            searching = true;
        }

        public override void Reset()
        {
            searching = false;
            BoxCollider boxCollider = gameObject.GetComponent<BoxCollider>();
            // Restores the captured size but keeps it, so the next search grows again from that
            // size.
            if (boxCollider != null && _originalSize.x >= 0)
            {
                boxCollider.size = _originalSize;
            }
			
			base.Reset();
		}

        public void Update()
        {
            base.Update();

            if (searching)
            {
                BoxCollider boxCollider = gameObject.GetComponent<BoxCollider>();
                if (boxCollider == null)
                {
                    return;
                }

                if (_originalSize.x < 0)
                {
                    _originalSize = boxCollider.size;
                }

                if (boxCollider != null)
                {
                    // Each axis is capped by max, then raised to min, so min wins if it exceeds
                    // max. For example, size 2, rate 4 and deltaTime 0.5 give 4, or 3 with maxSize
                    // 3. With the default zero bounds every axis ends at 0.
                    float xSize = Mathf.Max(minSize.x, Mathf.Min(maxSize.x, boxCollider.size.x + (expandRate.x * Time.deltaTime)));

                    float ySize = Mathf.Max(minSize.y, Mathf.Min(maxSize.y, boxCollider.size.y + (expandRate.y * Time.deltaTime)));

                    float zSize = Mathf.Max(minSize.z, Mathf.Min(maxSize.z, boxCollider.size.z + (expandRate.z * Time.deltaTime)));
				
                    boxCollider.size = new Vector3(xSize, ySize, zSize);
                }
            }
        }

        protected override bool CreateEvidence( GameObject evidence )
        {
            bool retval = base.CreateEvidence(evidence);
			
			return retval;
        }
    }
}
