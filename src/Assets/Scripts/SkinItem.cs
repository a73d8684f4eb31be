/*
 * One cell in the skin shop grid. SkinManager fills it with SetItem. Its buttons call BuySkin or
 * SelectSkin, which spend diamonds through GameManager and record the unlock and selection in
 * SkinManager. Only one item's tick is active at a time.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;



namespace TalroDor.Boing
{
    public class SkinItem : MonoBehaviour
    {
        public Image skinImage;
        public TextMeshProUGUI priceText;
        private int id;
        private int price;
        private bool  unlocked;
        private Sprite image;
        public GameObject buyButton,selectButton;
        public GameObject tick;
        public void SetItem(int id, Sprite image, int price,bool unlocked)
        {
            this.price = price;
            this.id = id;
            this.unlocked = unlocked;
            this.image = image;
            // A locked item keeps the prefab's own image until it is unlocked.
            if (unlocked)
            {
                skinImage.sprite = image;

            }
            priceText.text = price.ToString();
        }

        public void ChangeButtonStatus(bool unlocked)
        {
            // Unlocking swaps the buy button for the select button and shows the stored skin
            // sprite.
            if (unlocked)
            {
                buyButton.SetActive(false);
                selectButton.SetActive(true);
                skinImage.sprite = image;

            }
            else
            {
                buyButton.SetActive(true);
                selectButton.SetActive(false);
            }
        }
       public void BuySkin()
        {
            if (unlocked)
            {
                SelectSkin();
                return;
            }
            // With too few diamonds nothing happens. Otherwise the unlock is saved, the price is
            // deducted and the skin is selected.
            if(Util.GetDiamond()>= price)
            {
                unlocked = true;
                ChangeButtonStatus(true);
                SkinManager.instance.setUnlocked(id);
                GameManager.instance.purchaseSkin(price);
                SelectSkin();
            }
        }

        public void deselectLastSkin()
        {
            // This needs lastSelectedSkinTick to be set, which SkinManager.Start does only when
            // the saved selection matches a listed skin.
            SkinManager.instance.lastSelectedSkinTick.SetActive(false);
        }

         public void SelectSkin()
        {
            
            deselectLastSkin();
            SkinManager.instance.lastSelectedSkinID = id;
            SkinManager.instance.lastSelectedSkinTick = tick;
            tick.SetActive(true);
            GameManager.instance.setBallSkin(id);
        }
    }
}
