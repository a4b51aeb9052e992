/*
 * While guiShake is on, moves this object's local X and Y in a figure-eight around a rest position
 * when shake is set, or holds it at rest otherwise; Z is left unchanged.
 */
using Blocksters.MathLib;
using Modules.Economy;
using UnityEngine;

    public class GUIShaking : MonoBehaviour
    {
        public bool guiShake = true;
        public Vector2 shakeDistance =  new Vector2(0.2f, 0.3f);
        public float shakeSpeed = 5.0f;
        /// <summary>
        /// Rest position; only its x and y are used.
        /// </summary>
        public Vector3 initialLocalPos;

        public bool shake;

        Transform t;
        float percentage;
        void Awake()
        {
            t = transform;
        }

        void Update()
        {
            if (guiShake)
            {
                // percentage is only ever 0 or 1, so the blends below jump straight between rest
                // and shaken position with no easing.
                if (shake)
                    percentage = 1;
                else
                    percentage = 0;
                
                float speed = shakeSpeed;
                float posX = initialLocalPos.x
                                  + shakeDistance.x * Mathf.Sin(Time.time * speed + Math.HALF_PI);
                float transX = initialLocalPos.x*(1 - percentage) + posX*percentage;

                float posY = initialLocalPos.y
                                  + shakeDistance.y * Mathf.Sin(Time.time*2*speed );
                float transY = initialLocalPos.y*(1 - percentage) + posY*percentage;


                t.localPosition = new Vector3(transX,
                                                transY,
                                                t.localPosition.z);
            }
        }
    }
