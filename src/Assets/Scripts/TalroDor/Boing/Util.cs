/*
 * Reads and writes the player's diamond count in PlayerPrefs under "diamond", giving 0 when none
 * is saved.
 */
using UnityEngine;

namespace TalroDor.Boing
{
    public static class Util
    {
        public static int GetDiamond()
        {
            return PlayerPrefs.GetInt("diamond", 0);
        }

        public static void SetDiamond(int value)
        {
            PlayerPrefs.SetInt("diamond", value);
        }
    }
}
