/*
 * Builds the skin shop at start and stores which skins are unlocked and which is selected in
 * PlayerPrefs. SkinItem and GameManager read and change this state.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Serializable so the skin list can be edited in the inspector. The price is in diamonds and the
/// material is applied to the ball.
/// </summary>
[Serializable]
public class SkinInfo
{
    public Sprite sprite;
    public int price;
    public Material mat;


}

namespace TalroDor.Boing
{
    public class SkinManager : MonoBehaviour
    {

        public List<SkinInfo> skins;
        public Transform grid;
        public GameObject skinPrefab;



        public static SkinManager instance;
        /// <summary>
        /// Stores ids wrapped in underscores, for example "_0__3_" after unlocking skin 3. With the
        /// delimiters, "_1_" never matches "_11_". Skin 0 is unlocked by default.
        /// </summary>
        public string unlockedSkinIds { get { return PlayerPrefs.GetString("unlockedskins", "_0_"); }

            set
            {
                PlayerPrefs.SetString("unlockedskins", value);
            }
        }
        public int lastSelectedSkinID
        {
            get
            {
                return PlayerPrefs.GetInt("lastSelectedSkin", 0);
            }
            set
            {
                PlayerPrefs.SetInt("lastSelectedSkin", value);
            }
        }
        public GameObject lastSelectedSkinTick;
        public void setUnlocked(int id)
        {
            // Unlocking the same id twice appends it again, which does not change later lookups.
            unlockedSkinIds += "_" + id + "_";
        }
        void Start()
        {
            instance = this;
            // This relies on GameManager.instance being set in its Awake, which runs before any
            // Start.
            GameManager.instance.setBallSkin(lastSelectedSkinID);
            for (int i = 0; i < skins.Count; i++)
            {

                GameObject skinItem = Instantiate(skinPrefab);
                skinItem.transform.SetParent(grid);
                // Reset the scale because SetParent keeps world scale, which would distort the
                // cell inside the grid.
                skinItem.transform.localScale = Vector3.one;
                bool unlocked = false;
                if (unlockedSkinIds.Contains("_" + i + "_"))
                {
                    unlocked = true;
                    skinItem.GetComponent<SkinItem>().ChangeButtonStatus(true);
                }
                if(lastSelectedSkinID == i)
                {
                    lastSelectedSkinTick = skinItem.GetComponent<SkinItem>().tick;
                    lastSelectedSkinTick.SetActive(true);
                }
                skinItem.GetComponent<SkinItem>().SetItem(i, skins[i].sprite, skins[i].price,unlocked);
            }
        }
    }
}
