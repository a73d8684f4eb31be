/*
 * Holds the game-wide singleton that applies skin materials to the ball and deducts skin prices
 * from the diamond balance.
 */
using UnityEngine;

namespace TalroDor.Boing
{
    public enum GameState
    {
        lobby, ingame, end
    }

    public class GameManager : MonoBehaviour
    {
        public static GameManager instance;
        public Renderer ball;

        void Awake()
        {
            instance = this;
        }

        public void setBallSkin(int id)
        {
            // The id must be a valid index into SkinManager.skins.
            ball.material = SkinManager.instance.skins[id].mat;
        }

        public void purchaseSkin(int price)
        {
            Util.SetDiamond(Util.GetDiamond() - price);
        }
    }
}
