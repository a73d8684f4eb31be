// The start: plays Unity's part; README.md gives its arguments.
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using TalroDor.Boing;

// Stored before any Awake or Start is sent, so the amount is already in PlayerPrefs when the
// scripts run.
Util.SetDiamond(int.Parse(args[0]));
var scripts = new GameObject();
var game = scripts.AddComponent<GameManager>();
var shop = scripts.AddComponent<SkinManager>();
var security = new GameObject().AddComponent<SecurityManager>();
security.scriptsGameObject = scripts;
security.appIdentifier = "com.TalroDor.Boing";
// ??= keeps an identifier that was set beforehand, as the quit test does, instead of overwriting
// it.
Application.identifier ??= security.appIdentifier;
game.ball = new GameObject().AddComponent<Renderer>();
shop.grid = new GameObject().transform;
var item = (shop.skinPrefab = new GameObject()).AddComponent<SkinItem>();
item.skinImage = Child(true).AddComponent<Image>();
item.priceText = Child(true).AddComponent<TextMeshProUGUI>();
item.buyButton = Child(true);
item.selectButton = Child(false);
item.tick = Child(false);
shop.skins = new();
// Each integer after the diamonds, up to the first other word, is a skin price; for "100 0 60 50
// buy 1" the prices are 0, 60 and 50, and i stops at 4, on "buy".
int i = 1;
for (; i < args.Length && int.TryParse(args[i], out int price); i++)
    shop.skins.Add(new SkinInfo { sprite = new Sprite(), price = price, mat = new Material() });
var revive = Child(false).AddComponent<ReviveButtonScript>();
revive.text = Child(true);
var text = revive.text.AddComponent<TextMeshProUGUI>();
// Awake reaches every component on the scripts object before any Start; the revive button's object
// gets neither message.
scripts.SendMessage("Awake");
security.gameObject.SendMessage("Start");
scripts.SendMessage("Start");
if (Application.quitting) { Show("quit"); return; }
Show("start");
for (; i < args.Length; i++)
{
    var click = args[i];
    if (click == "revive")
    {
        revive.gameObject.SetActive(true);
        // Each frame prints the countdown text and scale, then steps all playing tweens by 0.25 s,
        // until the button's object is inactive or 99 frames have run.
        for (int frame = 0; revive.gameObject.activeSelf && frame < 99; DOTween.ManualUpdate(.25f))
            Console.WriteLine($"{frame++ / 4.0:0.00}s {text.text} x{revive.transform.localScale.x:0.00}");
    }
    else
    {
        // The word after buy or select is a grid index, and any other command also consumes one
        // word.
        var skin = Skin(int.Parse(args[++i]));
        if (click == "buy") skin.BuySkin();
        if (click == "select") skin.SelectSkin();
        click += " " + args[i];
    }
    Show(click);
}

void Show(string after)
{
    // FindIndex gives -1 when the ball's material matches no skin.
    Console.Write($"{after}: diamonds {Util.GetDiamond()}, ball skin {shop.skins.FindIndex(s => s.mat == game.ball.material)}");
    for (int n = 0; n < shop.grid.childCount; n++)
    {
        var s = Skin(n);
        Console.Write($" | {s.priceText.text}{On(s.buyButton, "buy")}{On(s.selectButton, "select")}{On(s.tick, "tick")}{(s.skinImage.sprite != null ? " sprite" : "")}");
    }
    Console.WriteLine();
}

SkinItem Skin(int n) => shop.grid.GetChild(n).gameObject.GetComponent<SkinItem>();

string On(GameObject o, string name) => o.activeSelf ? " " + name : "";

GameObject Child(bool active) => new GameObject { activeSelf = active };
