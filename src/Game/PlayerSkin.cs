/*
 * Tints a player's body material by side: own-team players render in color, and everyone else has
 * grayscale turned on. The material is taken lazily from the first skinned mesh and cached.
 * UpdatePlayerInfo drops the cache and reapplies the settings, and setting EnableShadow also
 * reapplies them.
 */
using UnityEngine;


namespace Game
{
    public class PlayerSkin : MonoBehaviour
    {

        MatchPlayer player;

        private static Color Gray = new Color(0.63671875f, 0.63671875f, 0.63671875f, 1f);

        private bool _EnableShadow = false;
        public bool EnableShadow
        {
            get
            {
                return _EnableShadow;
            }
            set
            {
                _EnableShadow = value;
                UpdateMaterial();
            }
        }

        private Material _BallerMat;
        /// <summary>
        /// Uses the mesh's material instance and sets its render queue to 2100 plus the player id,
        /// so each player gets its own draw order; for example, player 3 gets 2103. Returns null
        /// without caching when no skinned mesh is found.
        /// </summary>
        private Material BallerMat
        {
            get
            {
                if (_BallerMat == null)
                {
                    SkinnedMeshRenderer mesh = transform.GetComponentInChildren<SkinnedMeshRenderer>();
                    if (mesh == null)
                    {
                        mesh = transform.Find("body").GetComponentInChildren<SkinnedMeshRenderer>();
                    }
                    if (mesh == null)
                    {
                        return null;
                    }
                    _BallerMat = mesh.material;
                    _BallerMat.renderQueue = 2100 + player.PlayerID;
                }
                return _BallerMat;
            }
        }
        // Use this for initialization
        void Awake()
        {
            UpdateSkin();
        }

        public void UpdatePlayerInfo()
        {
            // Clearing the cache makes the next access fetch the current mesh and set its render
            // queue again.
            _BallerMat = null;
            UpdateSkin();
            UpdateMaterial();
        }
        void Start()
        {
            UpdateMaterial();
        }

        void UpdateSkin()
        {
            player = GetComponent<MatchPlayer>();

        }

        void UpdateMaterial()
        {
            if (Singleton<MatchData>.Instance.IsSelfTeam(player.PlayerID))
            {
                if (BallerMat != null)
                {
                    BallerMat.SetFloat("_UsingGrayScale", 0);
                    BallerMat.SetFloat("_Factor", 1);
                }
            }
            else
            {
                if (BallerMat != null)
                {
                    BallerMat.SetFloat("_UsingGrayScale", 1);
                    BallerMat.SetFloat("_Factor", 1);
                }

            }
        }

    }
}
