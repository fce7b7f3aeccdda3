/*
 * Reads player input through CrossPlatformInputManager and caches it once per frame.
 * UserControlKey indices select both the axis or button name in UserControlMapping and the slot in
 * the raw cache. Update fills the cache and the XZ direction, and callers read that direction,
 * optionally turned into camera space. IsSampleTimeExpired and UpdateNextSampleTime pace how often
 * the direction is sampled.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityStandardAssets.CrossPlatformInput;

namespace Game {
    /// <summary>
    /// These indices are shared by the name table and the raw cache, and TOTAL_NUM sizes both
    /// arrays.
    /// </summary>
    class UserControlKey {
        public const int HORIZONTAL = 0;
        public const int VERTICAL = 1;
        public const int ACTION1 = 2;
        public const int ACTION2 = 3;
        public const int ACTION3 = 4;
        public const int ACTION4 = 5;
        public const int TOTAL_NUM = 6;
    }

    class UserControlMapping {
        string[] _keyMapping = new string[UserControlKey.TOTAL_NUM];

        public UserControlMapping() {
            _keyMapping[UserControlKey.HORIZONTAL] = "Horizontal";
            _keyMapping[UserControlKey.VERTICAL] = "Vertical";
            _keyMapping[UserControlKey.ACTION1] = "Action1";
            _keyMapping[UserControlKey.ACTION2] = "Action2";
            _keyMapping[UserControlKey.ACTION3] = "Action3";
            _keyMapping[UserControlKey.ACTION4] = "Action4";
        }

        public string GetKeyDesc(int key) {
            // Out-of-range keys get string.Empty instead of causing an index exception.
            if (key < 0 || key >= UserControlKey.TOTAL_NUM) {
                return string.Empty;
            }
            return _keyMapping[key];
        }
    }

    class UserControl
    {
        float _inputDirectionSampleRate;

        UserControlMapping _ucMapping = new UserControlMapping();

        float[] _rawDataCache = new float[UserControlKey.TOTAL_NUM];
        public float[] RawDataCache
        {
            get { return _rawDataCache; }
            private set { }
        }

        Vector3 _direction = new Vector3();

        float _nextSampleTime;

        float _deadZone;

        public UserControl() 
        {
            _inputDirectionSampleRate = 20f;
            _nextSampleTime = 0f;
            _deadZone = 0.01f;

        }

        public static bool ControlChanged = false;

        public void Update(float gameTime, float deltaTime) 
        {
            _rawDataCache[UserControlKey.HORIZONTAL] = CrossPlatformInputManager.GetAxis(_ucMapping.GetKeyDesc(UserControlKey.HORIZONTAL));
            // Dead zone: magnitudes below 0.01 become 0, so 0.005 reads as 0 while -0.3 is kept,
            // and exactly 0.01 is also kept.
            if (Mathf.Abs(_rawDataCache[UserControlKey.HORIZONTAL]) - _deadZone < 0f)
            {
                _rawDataCache[UserControlKey.HORIZONTAL] = 0f;
            }

            _rawDataCache[UserControlKey.VERTICAL] = CrossPlatformInputManager.GetAxis(_ucMapping.GetKeyDesc(UserControlKey.VERTICAL));
            if (Mathf.Abs(_rawDataCache[UserControlKey.VERTICAL]) - _deadZone < 0f)
            {
                _rawDataCache[UserControlKey.VERTICAL] = 0f;
            }

            // y is never written and stays 0, so the direction lies in the XZ plane; it is not
            // normalised.
            _direction.x = _rawDataCache[UserControlKey.HORIZONTAL];
            _direction.z = _rawDataCache[UserControlKey.VERTICAL];

            // Buttons are stored as 1 or 0, so axes and buttons share one float array.
            _rawDataCache[UserControlKey.ACTION1] = CrossPlatformInputManager.GetButton(_ucMapping.GetKeyDesc(UserControlKey.ACTION1)) ? 1 : 0 ;
            _rawDataCache[UserControlKey.ACTION2] = CrossPlatformInputManager.GetButton(_ucMapping.GetKeyDesc(UserControlKey.ACTION2)) ? 1 : 0;
            _rawDataCache[UserControlKey.ACTION3] = CrossPlatformInputManager.GetButton(_ucMapping.GetKeyDesc(UserControlKey.ACTION3)) ? 1 : 0;
            _rawDataCache[UserControlKey.ACTION4] = CrossPlatformInputManager.GetButton(_ucMapping.GetKeyDesc(UserControlKey.ACTION4)) ? 1 : 0;
        }

        public bool IsButtonJustPressed(int key) {
            return CrossPlatformInputManager.GetButtonDown(_ucMapping.GetKeyDesc(key));
        }

        public bool IsButtonJustReleased(int key) {
            return CrossPlatformInputManager.GetButtonUp(_ucMapping.GetKeyDesc(key));
        }

        public Vector3 GetDirection() {
            return _direction;
        }

        /// <summary>
        /// Calculates the direction of shifted.
        /// </summary>
        /// <returns>The direction of shifted.</returns>
        /// <param name="camera">Camera.</param>
        public Vector3 GetShiftedDirectionWithCamera(Camera camera)
        {
            // Weights the camera's right vector by the horizontal input and its forward vector by
            // the vertical input, each first passed through Vector3ZeroY; the sum is not
            // normalised.
            return GCore.MathUnity.Vector3ZeroY(camera.transform.right) * _direction.x +
                GCore.MathUnity.Vector3ZeroY(camera.transform.forward) * _direction.z;
        }

        public bool IsSampleTimeExpired(float gameTime) 
        {
            // The sample counts as expired once gameTime reaches the stored deadline, which starts
            // at 0, so any non-negative gameTime passes the first check.
            return gameTime >= _nextSampleTime;
        }

        public void UpdateNextSampleTime(float gameTime) 
        {
            // Advances the deadline by 1/20 = 0.05 s from its previous value, not from gameTime.
            // After a long gap, several checks in a row therefore report expired until the
            // deadline catches up.
            _nextSampleTime += 1.0f / _inputDirectionSampleRate;
        }
    }

    public class AvatarPart
    {
        public string Model;
        public string Tex;
        public int Type = 0;
        /// <summary>
        /// Stores the model name, texture name and type as given.
        /// </summary>
        public AvatarPart(string model, string texture, int type)
        {
            Model = model;
            Tex = texture;
            Type = type;
        }
    }

    public class PlayerAvatarData
    {
        public int Race;

        public int Body;
        public int Hand;
        public int Back;
        public List<AvatarPart> parts;
        public AvatarPart BodyPart;
    }
}
