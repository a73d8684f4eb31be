/*
 * Runs the example program in-process on a space-separated argument string and checks its printed
 * status lines and saved prefs. The constructor clears the static state that the stubs keep, which
 * is the prefs, the identifier and the quit flag, because xUnit makes a new instance for each
 * test.
 */
using System.IO;
using DG.Tweening;
using TalroDor.Boing;
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Application.identifier = null;
        Application.quitting = false;
    }

    static string Run(string args)
    {
        var output = new StringWriter();
        System.Console.SetOut(output);
        // Calls the assembly's entry point, so the top-level statements run with these words as
        // args.
        typeof(GameManager).Assembly.EntryPoint.Invoke(null, new object[] { args.Split(' ') });
        return output.ToString();
    }

    [Fact]
    public void ShopOpensWithSavedSkins()
    {
        PlayerPrefs.SetString("unlockedskins", "_0__2_");
        PlayerPrefs.SetInt("lastSelectedSkin", 2);
        Assert.EndsWith("ball skin 2 | 0 select sprite | 60 buy | 50 select tick sprite\n", Run("5 0 60 50"));
    }

    [Fact]
    public void BuyNeedsEnoughDiamonds()
    {
        var bought = "diamonds 40, ball skin 1 | 0 select sprite | 60 select tick sprite | 50 buy\n";
        // 100 diamonds minus 60 for skin 1 leaves 40, too few for skin 2 at 50, and skin 0 costs
        // nothing.
        Assert.Contains($"buy 1: {bought}buy 2: {bought}buy 0: diamonds 40, ball skin 0 | 0 select tick", Run("100 0 60 50 buy 1 buy 2 buy 0"));
    }

    [Fact]
    public void SelectMovesTheTickAndIsSaved()
    {
        PlayerPrefs.SetString("unlockedskins", "_0__1_");
        Assert.EndsWith("ball skin 1 | 0 select sprite | 60 select tick sprite\n", Run("0 0 60 select 1"));
        Assert.Equal(1, PlayerPrefs.GetInt("lastSelectedSkin"));
    }

    [Fact]
    public void ReviveCountsDownThenHides()
    {
        var other = new Transform();
        // A tween that is playing before the run is stepped by the revive frames too, and it still
        // ends at 2 after 9 more seconds.
        other.DOScale(2, 9).Play();
        var output = Run("0 0 revive");
        for (int s = 0; s < 6; s++)
            Assert.Contains($"{s}.00s {5 - s} x1.50\n{s}.25s {5 - s} x1.40\n{s}.50s {5 - s} x1.30", output);
        Assert.Contains("6.25s 0 x0.38\nrevive:", output);
        DOTween.ManualUpdate(9);
        Assert.Equal(2, other.localScale.x);
    }

    [Fact]
    public void AnotherAppIdentifierQuits()
    {
        Application.identifier = "com.other.game";
        Assert.EndsWith("quit: diamonds 0, ball skin -1\n", Run("0 0"));
    }
}
