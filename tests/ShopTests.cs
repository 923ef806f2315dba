/*
 * Exercises the shop screens: the diamond shop's paging, buying and upgrading, the money shop's
 * managers and buy buttons, the equip buttons, and the in-app diamond packs. Each test builds its
 * objects with Host.Build or a named scene through Host.Scene and Host.Load, then drives them with
 * Tap, Swipe and simulated frames. Results are read from PlayerPrefs, object activity, GUIText and
 * statics such as GunSwipe.purchDisplayNo, DisplayPurch.price and AndroidPurchases. The reflection
 * helpers let one theory drive many component types that share field names but no common base
 * type.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Shops: diamond shop (J9), money shop (J10), equip screen (J11), buying diamonds in the app (J12).</summary>
public class ShopTests : SceneTest
{
	/// <summary>
	/// Fields are looked up by name on the runtime type, so the same call works on any manager,
	/// buyer or equip component.
	/// </summary>
	static void Set(Component c, string field, object value) => c.GetType().GetField(field).SetValue(c, value);
	static GameObject Get(Component c, string field) => (GameObject)c.GetType().GetField(field).GetValue(c);
	static readonly Color Green = new Color(0, 1, 0), Red = new Color(1, 0, 0);

	/// <summary>The diamond shop on a page: DisplayPurch's panels, AllowedMan over the buy (PurchaseItem) and upgrade (Upgrade) buttons.</summary>
	static (GameObject buy, GameObject up, GameObject[] pages) DiamondShop(int page, Action more = null)
	{
		// Set before the build so the shop opens on this page.
		GunSwipe.purchDisplayNo = page;
		// Nine pages indexed 0 to 8; the tests show pages 1, 2 and 7.
		GameObject buy = null, up = null; var pages = new GameObject[9];
		Host.Build(() =>
		{
			for (int i = 0; i < pages.Length; i++) pages[i] = Obj("page" + i);
			Obj("DisplayPurch").AddComponent<DisplayPurch>().weaponGUI = pages;
			var a = Obj("AllowedMan").AddComponent<AllowedMan>();
			(a.buyEnabled = buy = Button(0.2f, 0.1f, "buy")).AddComponent<PurchaseItem>();
			(a.upgradeEnabled = up = Button(0.5f, 0.1f, "upgrade")).AddComponent<Upgrade>();
			a.buyDisabled = Obj("buy off"); a.upgradeDisabled = Obj("upgrade off");
			more?.Invoke();
		});
		// One frame so the shop components have shown their first state before the test taps.
		Host.Frame();
		return (buy, up, pages);
	}

	/// <summary>
	/// A press at x fromX and a release at toX on row 240, then three frames for GunSwipe to act;
	/// the sign of toX − fromX picks the direction.
	/// </summary>
	static void Swipe(float fromX, float toX)
	{
		Host.Touch(new Vector2(fromX, 240)); Host.Frame();
		Host.Touch(new Vector2(toX, 240), TouchPhase.Ended); Host.Frames(3);
	}

	[Fact]
	public void J9_DiamondShopSwipesBuysAndUpgrades()
	{
		Prefs(("Diamonds", 100));
		GameObject give = null, name = null, price = null, gems = null;
		var (buy, up, pages) = DiamondShop(0, () =>
		{
			var pad = Button(0.5f, 0.5f, "pad");
			pad.guiTexture.pixelInset = new Rect(-200, -50, 400, 100);
			pad.AddComponent<GunSwipe>().swipeThreshold = 50;
			(name = Label()).AddComponent<DisplayNamePurch>(); (price = Label()).AddComponent<DisplayPrice>(); (gems = Label()).AddComponent<DisplayDiamonds>();
			(give = Button(0.8f, 0.1f, "give")).AddComponent<Giveme>();
		});
		string Shown() => $"{name.guiText.text} {price.guiText.text} {gems.guiText.text}";

		// Page 0 shows the pistol at 99 diamonds with 100 on hand.
		Assert.Equal("Pistol 99 100", Shown());
		Assert.Equal((true, false, true, false), (pages[1].active, pages[2].active, buy.active, up.active));
		Tap(buy); Host.Frame();
		// Buying leaves 1 diamond, sets P_Yes to 2 and PistolBought to 1, and the price shown
		// drops to 4, the first upgrade.
		Assert.Equal((2, 1, "Pistol 4 1"), (Pref("P_Yes"), Pref("PistolBought"), Shown()));
		Assert.Equal((false, false), (buy.active, up.active));
		Tap(up);
		// With only 1 diamond the upgrade tap changes nothing.
		Assert.Equal((1, 0), (Pref("Diamonds"), Pref("PistolUpgrade")));
		Tap(give); Host.Frame();
		// Giveme's diamonds bring the upgrade button back.
		Assert.True(up.active);
		Tap(up); Host.Frame();
		// Level 1 has no price of its own in DisplayPurch: the last price stays.
		Assert.Equal((1, "Pistol 4 97"), (Pref("PistolUpgrade"), Shown()));

		// A 300 px swipe left moves to the shotgun and its page.
		Swipe(550, 250);
		Assert.Equal(("Shotgun", true, false), (name.guiText.text, pages[2].active, pages[1].active));
		// Two swipes right from the shotgun wrap past the pistol to the health pack on page 7.
		Swipe(250, 550); Swipe(250, 550);
		Assert.Equal(("Health Pack 9", true), ($"{name.guiText.text} {price.guiText.text}", pages[7].active));
		Swipe(550, 250);
		Assert.Equal("Pistol", name.guiText.text);
		// A 40 px move is under the threshold of 50, so the page stays at 1.
		Swipe(550, 510);
		Assert.Equal(1, GunSwipe.purchDisplayNo);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(2, "SG_Yes", 3, "Shotgun", 45, 6)]
	[InlineData(3, "CS_Yes", 4, "Chainsaw", 125, 19)]
	[InlineData(4, "MG_Yes", 5, "Machinegun", 380, 67)]
	[InlineData(5, "FT_Yes", 6, "Scorcher", 435, 43)]
	public void DiamondShopBuysThenUpgradesEachWeapon(int page, string yes, int flag, string key, int price, int upPrice)
	{
		Prefs(("Diamonds", 1000));
		var (buy, up, _) = DiamondShop(page);
		Tap(buy); Host.Frame(); Tap(up);
		// Buying and then one upgrade take both prices off the 1000 diamonds and set the weapon's
		// flag to its own value.
		Assert.Equal((flag, 1, 1, 1000 - price - upPrice), (Pref(yes), Pref(key + "Bought"), Pref(key + "Upgrade"), Pref("Diamonds")));
	}

	[Theory]
	[InlineData(6, "GrenadeAmmo", 3)]
	[InlineData(7, "HealthPacks", 9)]
	public void DiamondShopSellsConsumablesWhileDiamondsLast(int page, string key, int price)
	{
		Prefs(("Diamonds", 2 * price + 1));
		var (buy, up, _) = DiamondShop(page);
		Assert.False(up.active);
		Tap(buy); Tap(buy); Tap(buy); Tap(up);
		// With 2p + 1 diamonds only two buys go through, leaving 1; consumables have no upgrade,
		// so that tap changes nothing.
		Assert.Equal((2, 1, false), (Pref(key), Pref("Diamonds"), buy.active));
	}

	[Fact]
	public void DiamondShopUpgradeStopsAtLevelFive()
	{
		Prefs(("Diamonds", 100), ("PistolBought", 1), ("PistolUpgrade", 4));
		var (buy, up, _) = DiamondShop(1);
		// An owned pistol at level 4 hides the buy button and shows the next upgrade at 24.
		Assert.Equal((false, true, 24), (buy.active, up.active, DisplayPurch.price));
		Tap(up); Host.Frame(); Tap(up);
		// 100 − 24 = 76; at level 5 the price shown moves to 33, the upgrade button hides and the
		// second tap charges nothing.
		Assert.Equal((5, 76, 33, false), (Pref("PistolUpgrade"), Pref("Diamonds"), DisplayPurch.price, up.active));
	}

	[Fact]
	public void J10_MoneyShopBuysTheFlamethrower()
	{
		// LastDay set to yesterday makes DailyBonus add 20, so 130 shows as 150.
		Prefs(("MONEY", 130), ("LastDay", DateTime.Now.AddDays(-1).Day));
		GameObject man = null, buy = null, nobuy = null, rad = null, money = null; int loads = 0;
		Host.Scene("Shop", () =>
		{
			loads++;
			var b = (buy = Button(0.2f, 0.5f, "BUY")).AddComponent<BUY_FT>();
			b.bought = Off("bought"); b.Price = Obj("Price");
			var m = (man = Button(0.5f, 0.5f, "FT")).AddComponent<FlameThrowerManager>();
			m.BUY = buy; m.NOBUY = nobuy = Off("NOBUY"); m.buy1 = m.buy2 = m.buy3 = m.buy4 = m.buy5 = Obj("panel");
			(rad = Button(0.8f, 0.5f, "rad")).AddComponent<RadGive>();
			(money = Label()).AddComponent<DisplayAmount>().Color1 = Red;
			Obj().AddComponent<TillBought>();
			Obj().AddComponent<DailyBonus>().show = Off("note");
		});
		Host.Load("Shop"); Host.Frame();
		Assert.Equal((true, "150", Red), (buy.active, money.guiText.text, money.guiText.material.color));
		Tap(buy);
		// Tapping buy before the manager has been tapped charges nothing and reloads nothing.
		Assert.Equal((150, 0, 1), (Pref("MONEY"), Pref("FT_Bought"), loads));
		Tap(rad); Tap(man);
		// RadGive lifts the money to 1050, and the manager then shows BUY.
		Assert.Equal((1050, true, false), (Pref("MONEY"), buy.active, nobuy.active));
		Tap(buy); Host.Frame();
		// The flamethrower costs 200 (1050 to 850); the purchase sets both flags to 2 and reloads
		// the scene.
		Assert.Equal((850, 2, 2, 2), (Pref("MONEY"), Pref("FT_Bought"), Pref("BoughtItem_FT"), loads));
		Assert.Equal((false, "850"), (buy.active, money.guiText.text));
		Tap(man);
		Assert.Equal((false, true), (buy.active, nobuy.active));
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(typeof(CPManager), typeof(BUY_CP), "CP_Bought", 3, 100)]
	[InlineData(typeof(FlameThrowerManager), typeof(BUY_FT), "FT_Bought", 2, 200)]
	[InlineData(typeof(GGManager), typeof(BUY_GG), "GG_Bought", 2, 25)]
	[InlineData(typeof(GLManager), typeof(BUY_GL), "GL_Bought", 5, 299)]
	[InlineData(typeof(PlasmaManager), typeof(BUY_PG), "PG_Bought", 4, 399)]
	[InlineData(typeof(RPmanager), typeof(BUY_RP), "RP_Bought", 2, 40)]
	public void MoneyShopManagerShowsBuyAndBuyCharges(Type manager, Type buyer, string key, int mark, int price)
	{
		GameObject man = null, buy = null, nobuy = null, bought = null, panel = null;
		Host.Scene("Shop", () =>
		{
			var b = (buy = Button(0.2f, 0.5f, "BUY")).AddComponent(buyer);
			Set(b, "bought", bought = Off("bought")); Set(b, "Price", Obj("Price"));
			var m = (man = Button(0.5f, 0.5f, "manager")).AddComponent(manager);
			Set(m, "BUY", buy); Set(m, "NOBUY", nobuy = Obj("NOBUY")); Set(m, "buy1", panel = Obj("panel"));
			foreach (var f in new[] { "buy2", "buy3", "buy4", "buy5" }) Set(m, f, Obj(f));
		});
		Host.Load("Shop"); Host.Frame();
		bool ft = buyer == typeof(BUY_FT);
		// Only the flamethrower's buy button starts shown.
		Assert.Equal(ft, buy.active);
		Prefs(("MONEY", price - 1)); Tap(man);
		// One short of the price shows NOBUY and hides BUY and the first panel.
		Assert.Equal((false, true, false), (buy.active, nobuy.active, panel.active));
		Prefs(("MONEY", price)); Tap(man);
		Assert.Equal((true, false), (buy.active, nobuy.active));
		var was = bought; Tap(buy);
		// Buying zeros the money, writes the weapon's mark, shows the old bought object and puts a
		// different object in the buyer's bought field.
		Assert.Equal((0, mark, true, false), (Pref("MONEY"), Pref(key), was.active, ReferenceEquals(was, bought)));
		Host.Frame();
		// A frame later only the flamethrower's buy button hides itself.
		Assert.Equal(!ft, buy.active);
		Prefs(("MONEY", price)); Tap(man);
		// Once owned, the manager shows NOBUY even with the full price on hand.
		Assert.Equal((false, true), (buy.active, nobuy.active));
	}

	[Theory]
	[InlineData(500)]
	[InlineData(499)]
	public void CheckBuyPaysOrStepsTheWeaponBack(int money)
	{
		bool enough = money >= 500;
		Prefs(("MONEY", money));
		WeaponMan.weaponNo = 2; WeaponMan.activeW = Shoot.isFlame = Shoot.canShoot = Shoot.down = true; Shoot.initAmmo = WeaponMan.accessShootGUI = false;
		CheckBuy c = null; GameObject tag = null;
		Host.Build(() =>
		{
			c = Button().AddComponent<CheckBuy>();
			c.notify = Off("notify"); c.cantBuy = Off("cantBuy"); c.price = 500; c.variable = "SG_Yes"; c.number = 3;
			var can = (tag = Label()).AddComponent<canBuy>(); can.price = 500; can.colorgreen = Green; can.colorred = Red;
		});
		// A touch away from the button runs one frame without a purchase; canBuy colours the label
		// green only at 500 or more.
		Host.Touch(new Vector2(5, 5)); Host.Frame();
		Assert.Equal((false, money, enough ? Green : Red), (c.check, Pref("MONEY"), tag.guiText.color));
		Tap(c.gameObject);
		// Paying sets SG_Yes to 3 and moves weaponNo from 2 to 3; without enough money the money
		// stays and weaponNo drops to 1.
		Assert.Equal(enough ? (3, 0, 3) : (0, 499, 1), (Pref("SG_Yes"), Pref("MONEY"), WeaponMan.weaponNo));
		// The label turns red either way, since 0 and 499 are both under the price of 500.
		Assert.Equal((enough, !enough, Red), (c.notify.active, c.cantBuy.active, tag.guiText.color));
		Assert.Equal((false, false, true, true, false, false), (WeaponMan.activeW, Shoot.isFlame, Shoot.initAmmo, WeaponMan.accessShootGUI, Shoot.canShoot, Shoot.down));
	}

	[Fact]
	public void MoneyShopBuyMenuDailyBonusAndWipe()
	{
		BuyWeapon.weaponInd = 0;
		Prefs(("MONEY", 10));
		GameObject menu = null, up = null; DailyBonus bonus = null; setmoney wipe = null;
		Host.Build(() =>
		{
			(menu = Off("buyMenu")).AddComponent<BuyWeapon>();
			var g = (up = Button(0.2f)).AddComponent<BuyGUIUp>(); g.buyMenu = menu; g.num = 4;
			bonus = Obj("bonus").AddComponent<DailyBonus>(); bonus.show = Off("note"); bonus.lastDay = DateTime.Now.AddDays(-1).Day;
			Obj("same day").AddComponent<DailyBonus>().show = Off("note2");
			wipe = Obj().AddComponent<setmoney>();
		});
		Host.Touch(new Vector2(5, 5)); Host.Frame();
		// 10 + 20 = 30 is one bonus, so the second DailyBonus adds nothing; the first records
		// today as lastDay.
		Assert.Equal((30, true, DateTime.Now.Day, false), (Pref("MONEY"), bonus.show.active, bonus.lastDay, menu.active));
		Tap(up);
		// The up button shows the buy menu and copies its num into BuyWeapon.weaponInd.
		Assert.Equal((true, 4), (menu.active, BuyWeapon.weaponInd));
		wipe.poo = true; Host.Frame();
		Assert.Equal(0, Pref("MONEY"));
	}

	/// <summary>An equip button of type t with its "other" (equipped), "ws" and, where it has one, "dist" (locked) objects.</summary>
	static Component Equip(Type t, float x = 0.5f)
	{
		var e = Button(x, 0.5f, t.Name).AddComponent(t);
		Set(e, "other", Obj("other")); Set(e, "ws", Off("ws"));
		// Only the types that declare dist get one, so Get(e, "dist") is used only for the locked
		// cases.
		if (t.GetField("dist") != null) Set(e, "dist", Obj("dist"));
		return e;
	}

	[Fact]
	public void J11_EquippedPistolAndGrenadeShowInTheLevel()
	{
		Prefs(("WeaponManager", 4), ("GrenadeManager", 3), ("RP_Bought", 2), ("GG_Bought", 2));
		Script<IsActive>(); Script<IsActiveGrenade>(); Host.Frame();
		// Choices 4 and 3 point at items never bought, so both managers reset them to 1.
		Assert.Equal((1, 1), (Pref("WeaponManager"), Pref("GrenadeManager")));
		GameObject shotgun = null, pistol = null, g1 = null, g2 = null; int loads = 0;
		Host.Scene("Equip", () =>
		{
			loads++;
			Obj("EquipManager").AddComponent<EquipManager>().EQUIP = Obj("EQUIP");
			shotgun = Equip(typeof(EquipShotgun), 0.2f).gameObject; pistol = Equip(typeof(EquipRustyPistol), 0.4f).gameObject;
			g1 = Equip(typeof(EquipG1), 0.6f).gameObject; g2 = Equip(typeof(EquipG2), 0.8f).gameObject;
		});
		Host.Load("Equip"); Host.Frame();
		Assert.Equal((false, true, false, true), (shotgun.active, pistol.active, g1.active, g2.active));
		Tap(pistol); Host.Frame();
		// Equipping the pistol writes 2, reloads the scene, hides the pistol button and shows the
		// shotgun button.
		Assert.Equal((2, 2, true, false), (Pref("WeaponManager"), loads, shotgun.active, pistol.active));
		Tap(g2); Host.Frame();
		Assert.Equal((2, 3, true, false), (Pref("GrenadeManager"), loads, g1.active, g2.active));

		var parts = typeof(WeaponManager).GetFields().Select(f => f.Name).ToArray();
		GameObject[] shown = null;
		Host.Scene("Level", () =>
		{
			var m = Obj("WeaponManager").AddComponent<WeaponManager>();
			shown = parts.Select(p => { var g = Obj(p); typeof(WeaponManager).GetField(p).SetValue(m, g); return g; }).ToArray();
		});
		Host.Load("Level"); Host.Frame();
		// Names are the WeaponManager field names, so only the pieces for weapon 2 and grenade 2
		// are switched on.
		Assert.Equal(new[] { "Weapon2_GUI", "Weapon2_Object", "Grenade2" }, shown.Where(g => g.active).Select(g => g.name));
	}

	[Theory]
	[InlineData(typeof(EquipShotgun), null, 0, "WeaponManager", 1)]
	[InlineData(typeof(EquipRustyPistol), "RP_Bought", 2, "WeaponManager", 2)]
	[InlineData(typeof(EquipFlameThrower), "FT_Bought", 2, "WeaponManager", 3)]
	[InlineData(typeof(EquipPlasma), "PG_Bought", 4, "WeaponManager", 4)]
	[InlineData(typeof(EquipGrenadeLauncher), "GL_Bought", 5, "WeaponManager", 5)]
	[InlineData(typeof(EquipG1), null, 0, "GrenadeManager", 1)]
	[InlineData(typeof(EquipG2), "GG_Bought", 2, "GrenadeManager", 2)]
	[InlineData(typeof(EquipG3), "CP_Bought", 3, "GrenadeManager", 3)]
	public void EquipButtonIsLockedThenEquipsThenShowsOther(Type type, string key, int owned, string choice, int code)
	{
		Component e = null; int loads = 0;
		Host.Scene("Equip", () => { loads++; e = Equip(type); });
		Prefs((choice, 9));
		if (key != null)
		{
			Host.Load("Equip"); Tap(e.gameObject);
			// A locked button hides itself and its other and shows dist, with the saved choice and
			// the scene left as they were.
			Assert.Equal((false, false, true), (e.gameObject.active, Get(e, "other").active, Get(e, "dist").active));
			Assert.Equal((9, 1), (Pref(choice), loads));
			Prefs((key, owned));
		}
		Host.Load("Equip"); Host.Frame();
		Assert.Equal((true, false), (e.gameObject.active, Get(e, "other").active));
		var ws = Get(e, "ws");
		Tap(e.gameObject); Host.Frame();
		// Once owned, the tap writes the button's code, shows ws and reloads the scene, which then
		// shows other in place of the button.
		Assert.Equal((code, true), (Pref(choice), ws.active));
		Assert.Equal((false, true), (e.gameObject.active, Get(e, "other").active));
	}

	[Fact]
	public void J12_InAppDiamondsComeOnlyOnceAndOnlyWhenPaid()
	{
		GameObject b500 = null, b1500 = null, iab = null;
		Host.Build(() =>
		{
			(b500 = Button(0.3f)).AddComponent<ShowPurchase>().is500 = true;
			(b1500 = Button(0.7f)).AddComponent<ShowPurchase>();
			Obj("ApplyBuy").AddComponent<ApplyBuy>();
			(iab = Obj("IAB")).AddComponent<IAB_Manager>();
		});
		Tap(b500); Host.Frames(3);
		// The first tap starts billing and loads the product list before asking for the first 500
		// pack.
		Assert.Equal((true, true), (AndroidPurchases.BillingStarted, AndroidPurchases.Loaded));
		Assert.Equal(new[] { "500diamonds" }, AndroidPurchases.Requested);
		// A request alone grants nothing; the diamonds come only after MarkBought.
		Assert.Equal((0, 0), (Pref("Diamonds"), Pref("Buy500")));
		AndroidPurchases.MarkBought("500diamonds");
		Host.Frames(3);
		Assert.Equal((500, 1), (Pref("Diamonds"), Pref("Buy500")));
		Tap(b500); Tap(b1500);
		// Buy500 at 1 makes the next 500 tap ask for the second pack; the 1500 button still asks
		// for its first.
		Assert.Equal(new[] { "500diamonds", "500diamonds2", "1500diamonds" }, AndroidPurchases.Requested);
		UnityEngine.Object.Destroy(iab); Host.Frame();
		// Destroying the IAB object stops billing.
		Assert.False(AndroidPurchases.BillingStarted);
	}

	[Theory]
	[InlineData(true, 2, "500diamonds3")]
	[InlineData(false, 1, "1500diamonds2")]
	[InlineData(true, 3, null)]
	public void ShowPurchaseAsksForTheProductByCount(bool is500, int count, string product)
	{
		Prefs((is500 ? "Buy500" : "Buy1500", count));
		var b = Button();
		Script<ShowPurchase>(b, s => s.is500 = is500);
		Host.Touch(new Vector2(5, 5)); Host.Frame();
		Assert.Empty(AndroidPurchases.Requested);
		Tap(b);
		// The Buy500 or Buy1500 count picks the suffix: 1 gives "2", 2 gives "3", and at 3 nothing
		// is asked for.
		Assert.Equal(product == null ? new string[0] : new[] { product }, AndroidPurchases.Requested);
	}

	[Fact]
	public void ApplyBuyGrantsEveryPackOnceAndStopsBillingWithTheScene()
	{
		Prefs(("Diamonds", 7));
		Script<ApplyBuy>(); Host.Frame();
		Assert.True(AndroidPurchases.BillingStarted);
		foreach (var p in new[] { "500diamonds", "1500diamonds", "500diamonds2", "1500diamonds2", "500diamonds3", "1500diamonds3" }) AndroidPurchases.MarkBought(p);
		Host.Frames(3);
		// 7 + 3 × 500 + 3 × 1500 = 6007, with each pack counted once.
		Assert.Equal((6007, 3, 3), (Pref("Diamonds"), Pref("Buy500"), Pref("Buy1500")));
		Host.Load("Menu");
		// Loading another scene stops billing.
		Assert.False(AndroidPurchases.BillingStarted);
	}
}
