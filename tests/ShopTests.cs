/*
 * Checks the market and diamond shop: buying characters, costumes and weapons with coins or
 * diamonds, selecting them, and restoring the choice and the balances on a later menu load. In-app
 * diamond packs go through UnityPurchasing, where approveForTests decides whether a purchase
 * succeeds. Prices show up as balance differences; for example, 1000 coins minus the cactus leaves
 * 700.
 */
using System.Linq;

using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests : Play {

	/// <summary>
	/// Used both as button object names and as PlayerPrefsX keys for the selected weapon.
	/// </summary>
	static readonly string[] weapons = { "bone", "bonelight", "cactus", "camel", "bat", "sword", "hammer", "ball", "ballfire", "magic", "eye", "light" };
	/// <summary>
	/// Used as button names and, with "Costume" added, as model names. Their saved keys differ in
	/// places, as "dt" and "dw" below show.
	/// </summary>
	static readonly string[] costumes = { "angel", "flower", "hood", "DragonTail", "DragonWings", "fairy", "night", "normal", "golden", "oct", "santa", "shark", "sky" };

	[Fact]
	public void CharactersAreBoughtWithEnoughBalanceAndTheBalanceIsKept () {
		PlayerPrefs.SetInt ("coins", 250);
		PlayerPrefs.SetInt ("diamond", 35);
		PlayerPrefs.SetInt ("buy4", 1);
		Load ("Menu");
		Do ("click Market");
		// Cat costs 200 coins, so after buying it 250 coins leave 50.
		Assert.Equal (200, CharacterSelection.instance.cat_coinValue);
		Assert.True (Enabled ("Bunny"));
		Assert.False (Shown ("BunnyPrice"));
		Assert.True (Shown ("BunnyOwned"));

		// Elephant for diamonds takes 35 down to 5. With 50 coins and 5 diamonds left, both turtle
		// purchases fail, so buy3 stays 0 and the turtle keeps its price.
		Do ("click CatCoin", "click ElephantDiamond", "click TurtleCoin", "click TurtleDiamond");
		Assert.True (Enabled ("Cat"));
		Assert.False (Shown ("CatPrice"));
		Assert.True (Enabled ("Elephant"));
		Assert.False (Enabled ("Turtle"));
		Assert.True (Shown ("TurtlePrice"));
		Assert.Equal (new[] { 1, 1, 0 }, new[] { "buy1", "buy2", "buy3" }.Select (PlayerPrefs.GetInt));
		Assert.Equal ("50", Label ("Coins"));
		Assert.Equal ("5", Label ("Diamonds"));

		// A fresh menu load shows the saved balances, not the starting ones.
		Load ("Menu");
		Assert.Equal ("50", Label ("Coins"));
		Assert.Equal ("5", Label ("Diamonds"));
	}

	[Fact]
	public void SelectingACharacterMovesTheTickSavesOneFlagAndShowsIt () {
		PlayerPrefs.SetInt ("buy2", 1);
		Load ("Menu");
		Do ("click Market", "click Elephant");

		Assert.Equal ("Elephant", ParentOf ("CharacterTick"));
		// Selecting saves exactly one character flag and clears the other four.
		Assert.Equal (new[] { 0, 0, 1, 0, 0 }, new[] { "dog", "cat", "ele", "tur", "bun" }.Select (PlayerPrefs.GetInt));
		Assert.True (Shown ("ElephantModel"));
		Assert.False (Shown ("DogModel"));

		Load ("Menu");
		Do ("click Market");
		Assert.Equal ("Elephant", ParentOf ("CharacterTick"));
	}

	[Fact]
	public void CostumeIsBoughtSelectedShownAndKeepsItsTick () {
		PlayerPrefs.SetInt ("diamond", 200);
		Load ("Menu");
		Do ("click Market", "click ClothesTab", "click sharkDiamond", "click shark");

		// 200 diamonds minus the shark leaves 80, and only shark's selection flag is set.
		Assert.Equal (1, PlayerPrefs.GetInt ("cloth12"));
		Assert.Equal ("80", Label ("Diamonds"));
		Assert.Equal ("shark", ParentOf ("CostumeTick"));
		Assert.Equal (new[] { "shark" }, new[] { "angel", "flower", "hood", "dt", "dw", "fairy", "night", "normal", "golden", "oct", "santa", "shark", "sky" }.Where (PlayerPrefsX.GetBool));
		Assert.Equal (new[] { "sharkCostume" }, costumes.Select (c => c + "Costume").Where (Shown));

		Load ("Menu");
		Do ("click Market", "click ClothesTab");
		Assert.Equal ("shark", ParentOf ("CostumeTick"));
	}

	[Fact]
	public void WeaponsAreBoughtSelectedAndRestoredOnTheirOwnButtons () {
		PlayerPrefs.SetInt ("coins", 1000);
		PlayerPrefs.SetInt ("diamond", 100);
		Load ("Menu");
		Do ("click Market", "click WeaponsTab");
		Assert.True (Enabled ("bone"));
		// Magic has no coin button, so it can only be bought with diamonds.
		Assert.Null (Obj ("magicCoin"));

		Do ("click cactusCoin", "click magicDiamond", "click cactus");
		Assert.Equal ("700", Label ("Coins"));
		Assert.Equal ("0", Label ("Diamonds"));
		Assert.Equal ("cactus", ParentOf ("WeaponTick"));
		Assert.Equal (new[] { "cactus" }, weapons.Where (PlayerPrefsX.GetBool));

		Load ("Menu");
		Do ("click Market", "click WeaponsTab");
		// After a reload, bone (owned from the start) and the two bought weapons are enabled, with
		// the tick still on cactus.
		Assert.Equal (new[] { "bone", "cactus", "magic" }, weapons.Where (Enabled));
		Assert.Equal ("cactus", ParentOf ("WeaponTick"));
	}

	[Fact]
	public void UnpaidPackGrantsNothingAndRestoreIsNotSupportedHere () {
		Load ("Menu");
		// The constructor leaves approveForTests false, so the pack is declined and grants
		// nothing; restore reports an unsupported platform.
		Do ("click DiamondShop", "click Diamonds100", "click Restore");

		Assert.Contains ("OnInitialized: PASS", Log);
		Assert.Contains ("OnPurchaseFailed: FAIL. Product: 'product_4', PurchaseFailureReason: PaymentDeclined", Log);
		Assert.Equal ("0", Label ("Diamonds"));
		Assert.Equal (0, PlayerPrefs.GetInt ("diamond"));
		Assert.Contains ("RestorePurchases FAIL. Not supported on this platform. Current = LinuxPlayer", Log);
	}

	[Theory]
	[InlineData ("Diamonds15", 15)]
	[InlineData ("Diamonds25", 25)]
	[InlineData ("Diamonds40", 40)]
	[InlineData ("Diamonds100", 100)]
	public void ApprovedDiamondPackAddsItsDiamonds (string pack, int diamonds) {
		PlayerPrefs.SetInt ("diamond", 5);
		Load ("Menu");
		UnityPurchasing.approveForTests = true;
		Do ("click DiamondShop", "click " + pack);

		// Label and field both hold the start balance plus the pack, e.g. 5 + 40 = 45 for
		// Diamonds40.
		Assert.Equal ((5 + diamonds).ToString (), Label ("Diamonds"));
		Assert.Equal (5 + diamonds, MenuControler.instance.diamond);
	}

	[Fact]
	public void DiamondsFromAPackCanBeSpentAtOnce () {
		Load ("Menu");
		UnityPurchasing.approveForTests = true;
		// The 25 diamonds can be spent in the same session: buying the cat for diamonds leaves 5,
		// and that is saved at once.
		Do ("click DiamondShop", "click Diamonds25", "key escape", "click Market", "click CatDiamond");

		Assert.True (Enabled ("Cat"));
		Assert.Equal ("5", Label ("Diamonds"));
		Assert.Equal (5, PlayerPrefs.GetInt ("diamond"));
	}

	[Fact]
	public void ApprovedPacksUnlockCharactersWeaponsAndCostumes () {
		Load ("Menu");
		UnityPurchasing.approveForTests = true;
		Do ("click Market", "click WeaponsTab", "click ClothesTab", "key escape");
		Do ("click DiamondShop", "click AllCharacters", "click AllWeapons", "click AllCostumes");

		Assert.All (new[] { "Cat", "Elephant", "Turtle", "Bunny" }, animal => Assert.True (Enabled (animal)));
		// All weapons except the last, "light", are enabled.
		Assert.Equal (weapons.Take (11), weapons.Where (Enabled));
		Assert.All (costumes, costume => Assert.True (Enabled (costume)));
		Assert.DoesNotContain ("Error", Log);
	}
}
