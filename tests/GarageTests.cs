/*
 * Tests the garage car picker, unlocking items with coins or a video, car skins and the store's
 * purchase handling. Cash builds the shared CurrentCash and keeps it in the cash field, and Item
 * wires each Items_ to that instance, so Cash must run before Item; Garage does both and then
 * wires the picker. Each test drives the components by direct calls and EngineHost frames or timed
 * runs. It then checks PlayerPrefs, active flags, texts and logged ad lines.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class GarageTests : GameTest
{
	/// <summary>
	/// Holds the instance from the latest Cash call; Item and the assertions read it.
	/// </summary>
	CurrentCash cash;

	/// <summary>
	/// Every dialogue starts inactive, so a test can tell which one a call turns on by its active
	/// flag.
	/// </summary>
	CurrentCash Cash(float startingCoins)
	{
		return cash = Build<CurrentCash>("Cash", c =>
		{
			c.Current_Cash = startingCoins;
			c.Cash_Text = MakeText("CashText");
			c.Cash_Text2 = MakeText("CashText2");
			c.Coin_Text_Dialogue = MakeText("Cost");
			// The floating coin text starts hidden and gets a Text on the same object; the video
			// test reads that Text for the "250+" value.
			c.Coins_dnor_Text = With<AnimateText>(Make("Donor", null, false));
			With<Text>(c.Coins_dnor_Text.gameObject);
			c.UnlockDialogue = Make("UnlockDialogue", null, false);
			c.Unlocked_ = Make("Unlocked", null, false);
			c.NotEnoughCash_ = Make("NotEnough", null, false);
			c.Success_ = Make("Success", null, false);
			c.WatchVideoDialogue = Make("WatchVideo", null, false);
			c.NoVideoDialogue = Make("NoVideo", null, false);
			// Two mode roots; the mode-3 garage test expects the first to stay active and the
			// second to be turned off.
			c.car_modes = new[] { Make("Stunt"), Make("Cars") };
			c.all_ads = Build<All_Ads_Manager>("Ads");
		});
	}

	/// <summary>
	/// The item's only lock image is its child, so LockingChild_Images[0] shows the lock state.
	/// Call Cash first, or Current_Cash_Instance is left null.
	/// </summary>
	Items_ Item(string name, Items_.Item_to_Pick kind, float cost = 0, Transform parent = null)
	{
		return Build<Items_>(name, i =>
		{
			i.Items_Value = kind;
			i.cost_ = cost;
			i.Current_Cash_Instance = cash;
			i.LockingChild_Images = new[] { Make("Lock", i.transform) };
		}, parent);
	}

	/// <summary>
	/// Stores the mode before building, because the build wakes the picker and the tests show its
	/// car list depends on that mode. It makes twelve cars under one Cars parent, each with a
	/// 300-coin item on its own panel; item 10 is a coins item and the rest are simple.
	/// </summary>
	CarSelectionScript Garage(int mode, out Items_[] buttons)
	{
		PlayerPrefs.SetInt("mode", mode);
		MainCamera();
		Cash(0);
		Transform cars = Make("Cars").transform;
		GameObject[] items = new GameObject[12];
		Items_[] found = new Items_[12];
		for (int i = 0; i < 12; i++)
		{
			items[i] = Make("Car" + i, cars);
			// Item names are one-based ("1" to "12") while car names are zero-based (Car0 to
			// Car11).
			found[i] = Item("" + (i + 1), i == 10 ? Items_.Item_to_Pick.coins : Items_.Item_to_Pick.simple, 300, Make("Panel" + i).transform);
		}
		buttons = found;
		return Build<CarSelectionScript>("Garage", g =>
		{
			g.All_Items = items;
			g.Item_Buttons = found;
			g.Loading_image = Make("Loading", null, false);
			g.UnlockDialogue = cash.UnlockDialogue;
			g.WatchVideo_Dialogue = Make("GarageWatch");
			g.NoVideo_Dialogue = Make("GarageNoVideo");
			g.Forward_Btn = With<Button>(Make("Next"));
			g.Reverse_Btn = With<Button>(Make("Prev"));
			// The orbit camera targets the Cars parent, whose position the first test measures the
			// camera against.
			g.orbit_camera = Build<OrbitCamera>("OrbitCamera", o => o.target = cars);
		});
	}

	[Fact]
	public void GarageShowsTheModesCarsAndPlaysTheUnlockedOne()
	{
		AdNetwork.loadAdNetwork();
		Items_[] buttons;
		CarSelectionScript garage = Garage(1, out buttons);
		Frames(2);
		// In mode 1 the list starts at Car9, and the back button is hidden on the first car.
		Assert.True(garage.All_Items[0].activeSelf);
		Assert.Equal("Car9", garage.All_Items[0].name);
		Assert.Equal(7.5f, garage.orbit_camera.distance);
		// The camera must sit 7.5 units from the cars' parent, the same as its orbit distance, to
		// three decimals.
		Assert.Equal(7.5f, Vector3.Distance(garage.orbit_camera.transform.position, garage.All_Items[0].transform.parent.position), 3);
		Assert.False(garage.Reverse_Btn.gameObject.activeSelf);

		// Next hides the first car, shows the second and the back button, and leaves the forward
		// button visible but not interactable.
		garage.SelectNext();
		Assert.False(garage.All_Items[0].activeSelf);
		Assert.True(garage.All_Items[1].activeSelf);
		Assert.True(garage.Reverse_Btn.gameObject.activeSelf);
		Assert.False(garage.Forward_Btn.interactable);
		EngineHost.Frame();
		// With no saved unlock and 0 coins, Play on this car opens the unlock dialogue showing the
		// 300 cost instead of loading.
		garage.PlayBtn();
		Assert.True(cash.Unlocked_.activeSelf);
		Assert.Equal("300", cash.Coin_Text_Dialogue.text);

		// On the first car Play stores index 0 and shows the loading image; 0.6 seconds later an
		// interstitial has been shown and the mode-1 level selection scene is active.
		garage.SelectPrev();
		garage.PlayBtn();
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedCArs"));
		Assert.True(garage.Loading_image.activeSelf);
		EngineHost.Run(0.6f);
		Assert.True(Logged("[InterstitialAd] shown"));
		Assert.Equal("LevelSelection3_truck", Scene);
	}

	/// <summary>
	/// Mode 2 keeps nine cars starting at Car0 and removes the rest, so Car9 can't be found. Prev
	/// on the first car and repeated Next on the last one both stop at the ends, and the forward
	/// button hides only on the last car.
	/// </summary>
	[Fact]
	public void GarageCarListsByModeAndTheEndsOfNextAndPrev()
	{
		Items_[] buttons;
		CarSelectionScript garage = Garage(2, out buttons);
		EngineHost.Frame();
		Assert.Equal(9, garage.All_Items.Length);
		Assert.Equal("Car0", garage.All_Items[0].name);
		Assert.False(GameObject.Find("Car9") != null);
		garage.SelectPrev();
		Assert.True(garage.All_Items[0].activeSelf);
		for (int i = 0; i < 10; i++) garage.SelectNext();
		Assert.True(garage.All_Items[8].activeSelf);
		Assert.False(garage.Forward_Btn.gameObject.activeSelf);
		garage.SelectPrev();
		Assert.True(garage.All_Items[7].activeSelf);
		Assert.True(garage.Forward_Btn.gameObject.activeSelf);

		// Reset gives a fresh world for the mode-3 garage, which keeps all twelve cars.
		EngineHost.Reset();
		garage = Garage(3, out buttons);
		EngineHost.Frame();
		Assert.Equal(12, garage.All_Items.Length);
		Assert.True(cash.car_modes[0].activeSelf);
		Assert.False(cash.car_modes[1].activeSelf);
	}

	/// <summary>
	/// Worked case: 1000 coins minus a 600 cost leaves 400, stored under TotalCoins and shown in
	/// Cash_Text. The unlock is saved under the item's name plus "_Item_Cash", and for the item
	/// named 3 PlayerIndex is stored as 2.
	/// </summary>
	[Fact]
	public void UnlockWithCoinsSpendsTheCostAndSavesTheItem()
	{
		Cash(1000);
		Items_ item = Item("3", Items_.Item_to_Pick.coins, 600);
		EngineHost.Frame();
		Assert.True(item.LockingChild_Images[0].activeSelf);
		item.Button_Click();
		Assert.True(cash.Unlocked_.activeSelf);
		cash.Unlock_Button();
		Assert.Equal(400f, PlayerPrefs.GetFloat("TotalCoins"));
		Assert.Equal("400", cash.Cash_Text.text);
		Assert.False(item.LockingChild_Images[0].activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("3_Item_Cash"));
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerIndex"));
		Assert.True(item.Item_Status);
		Assert.True(cash.Success_.activeSelf);

		// A new item with the same name starts unlocked after one frame, so the unlock comes from
		// the saved key rather than from the first instance.
		Items_ again = Item("3", Items_.Item_to_Pick.coins, 600);
		EngineHost.Frame();
		Assert.True(again.Item_Status);
		cash.Cancel();
		Assert.False(cash.UnlockDialogue.activeSelf);
	}

	/// <summary>
	/// Boundary: 500 coins against a cost of 501 opens the not-enough dialogue and changes nothing,
	/// while 500 against 500 succeeds and leaves exactly 0, so an equal balance is enough.
	/// </summary>
	[Fact]
	public void UnlockWithExactlyEnoughCoinsAndWithOneTooFew()
	{
		Cash(500);
		Items_ item = Item("4", Items_.Item_to_Pick.coins, 501);
		EngineHost.Frame();
		item.Button_Click();
		cash.Unlock_Button();
		Assert.True(cash.NotEnoughCash_.activeSelf);
		Assert.Equal(500f, PlayerPrefs.GetFloat("TotalCoins"));
		Assert.False(item.Item_Status);

		item = Item("5", Items_.Item_to_Pick.coins, 500);
		EngineHost.Frame();
		item.Button_Click();
		cash.Unlock_Button();
		Assert.Equal(0f, PlayerPrefs.GetFloat("TotalCoins"));
		Assert.True(cash.Success_.activeSelf);
		Assert.True(item.Item_Status);
	}

	[Fact]
	public void AFinishedVideoUnlocksTheItemOrPaysItsFreeCoins()
	{
		AdNetwork.loadAdNetwork();
		Cash(0);
		Items_ item = Item("Skin", Items_.Item_to_Pick.rewarded);
		Vedio_Script watch = Build<Vedio_Script>("WatchButton", v => v.Current_Cash_Instance = cash);
		EngineHost.Frame();
		item.Button_Click();
		Assert.True(cash.WatchVideoDialogue.activeSelf);
		watch.GetFree_Coins_Video_simple();
		Assert.Equal(1, PlayerPrefs.GetInt("Skin_Item_video"));
		Assert.False(item.LockingChild_Images[0].activeSelf);
		Assert.True(item.Item_Status);

		// An item flagged to give free coins by video adds Free_Coins_Amount (250) to TotalCoins.
		// After 0.35 seconds the floating text is shown as "250+".
		Items_ coins = Item("FreeCoins", Items_.Item_to_Pick.simple);
		coins.Is_Get_Free_Coins_By_video = true;
		coins.Free_Coins_Amount = 250;
		EngineHost.Frame();
		coins.GetFree_Coins_Video_simple();
		Assert.Equal(250f, PlayerPrefs.GetFloat("TotalCoins"));
		EngineHost.Run(0.35f);
		Assert.True(cash.Coins_dnor_Text.gameObject.activeSelf);
		Assert.Equal("250+", cash.Coins_dnor_Text.GetComponent<Text>().text);

		Advertisement_Off();
		item.GetFree_Coins_Video_simple();
		Assert.True(cash.NoVideoDialogue.activeSelf);
	}

	static void Advertisement_Off() { UnityEngine.Advertisements.Advertisement.isInitialized = false; }

	/// <summary>
	/// Picking an object named after the second material saves index 1 under all three keys. It
	/// paints every body material and the steering material blue, and puts the character in the
	/// second suit.
	/// </summary>
	[Fact]
	public void SkinsRepaintTheCarAndCharacterAndSaveTheChoice()
	{
		Material red = Mat("Red"), blue = Mat("Blue");
		GameObject body = Make("Body"), steer = Make("Steer"), player = Make("Player");
		With<MeshRenderer>(body).materials = new[] { red, red };
		With<MeshRenderer>(steer).materials = new[] { red };
		With<SkinnedMeshRenderer>(player).materials = new[] { Mat("RedSuit") };
		ChangeSkin skin = Build<ChangeSkin>("Skins", s =>
		{
			s.bike_Body = body; s.Steer_Body = steer; s.Player_Body = player;
			s.texts = new[] { red, blue };
			s.texts2 = new[] { Mat("RedSuit"), Mat("BlueSuit") };
			// The buffers match the renderers' material counts: two for the body and one each for
			// the steering and the character.
			s.mats = new Material[2]; s.mats1 = new Material[1]; s.mats2 = new Material[1];
			s.Dialogues_ = new[] { Make("ColourDialogue") };
		});
		skin.ChangeSkin_(Make("Blue"));
		Assert.All(body.GetComponent<Renderer>().materials, m => Assert.Same(blue, m));
		Assert.Same(blue, steer.GetComponent<Renderer>().materials[0]);
		Assert.Equal("BlueSuit", player.GetComponent<Renderer>().materials[0].name);
		Assert.Equal(1, PlayerPrefs.GetInt("Bike_Body_index"));
		Assert.Equal(1, PlayerPrefs.GetInt("SkinColor_index"));
		Assert.Equal(1, PlayerPrefs.GetInt("Skin_Player_Body"));
		Assert.False(skin.Dialogues_[0].activeSelf);

		// TempChangeSkin_ repaints without saving: the body turns red again, but Bike_Body_index
		// stays 1.
		skin.TempChangeSkin_(Make("Red"));
		Assert.Same(red, body.GetComponent<Renderer>().materials[1]);
		Assert.Equal(1, PlayerPrefs.GetInt("Bike_Body_index"));
	}

	/// <summary>
	/// The purchase dialogue carries an Animation and a RectTransform, whose anchored position the
	/// first store test checks after a purchase.
	/// </summary>
	PurchaseResults Store()
	{
		GameObject anim = Make("PurchaseAnim");
		With<Animation>(anim);
		With<RectTransform>(anim);
		return Build<PurchaseResults>("Store", p =>
		{
			p.Purhase_Dialogue_Anim = anim;
			p.Purhase_Dialogue_Bg_ = Make("PurchaseBg");
			p.Success_Dialogue = Make("Success", null, false);
			p.Remove_Ads_Button = Make("RemoveAds");
			p.Unlock_all_Button = Make("UnlockAll");
			p.Coins_dnor_Text = With<AnimateText>(Make("Donor", null, false));
			With<Text>(p.Coins_dnor_Text.gameObject);
			p.Currency_text = MakeText("Coins");
			p.Currency_text2 = MakeText("Coins2");
		});
	}

	/// <summary>
	/// The first coin pack adds 1000 coins, opens the success dialogue and puts the dialogue at y =
	/// -500; after 0.85 seconds the coin text reads 1000. The remove-ads product saves removeAds =
	/// 1, hides its button and the banner, and later interstitial calls log no shown line.
	/// </summary>
	[Fact]
	public void FulfillAddsCoinsAndRemovesAds()
	{
		// The banner is built first, so its hiding shows up in the log.
		Build<AdmobBanner>("Banner");
		AdNetwork.loadAdNetwork();
		PurchaseResults store = Store();
		EngineHost.Frame();
		store.Fulfill(new Product("com.pradojeep.carstunt.set1"));
		Assert.Equal(1000f, PlayerPrefs.GetFloat("TotalCoins"));
		Assert.True(store.Success_Dialogue.activeSelf);
		Assert.Equal(new Vector3(0, -500, 0), store.Purhase_Dialogue_Anim.GetComponent<RectTransform>().anchoredPosition3D);
		EngineHost.Run(0.85f);
		Assert.Equal("1000", store.Currency_text.text);

		store.Fulfill(new Product("com.pradojeep.carstunt.removead"));
		Assert.Equal(1, PlayerPrefs.GetInt("removeAds"));
		Assert.False(store.Remove_Ads_Button.activeSelf);
		Assert.True(Logged("[BannerView] hidden"));
		AdNetwork.showAdMobInterstitial();
		Assert.False(Logged("[InterstitialAd] shown"));
	}

	/// <summary>
	/// The four packs add 1000, 2000, 3000 and 5000 in turn, for a running total of 11000.
	/// Unlock-all stores 10 and hides its button, and a mode-2 level selection built afterwards
	/// shows all ten locks off.
	/// </summary>
	[Fact]
	public void FulfillPacksUnlockAllAndTheUnknownId()
	{
		PurchaseResults store = Store();
		EngineHost.Frame();
		float total = 0;
		int[] packs = { 1000, 2000, 3000, 5000 };
		for (int i = 0; i < packs.Length; i++)
		{
			store.Fulfill(new Product("com.pradojeep.carstunt.set" + (i + 1)));
			total += packs[i];
			Assert.Equal(total, PlayerPrefs.GetFloat("TotalCoins"));
		}
		store.Fulfill(new Product("com.deerhunting.unlockall"));
		Assert.Equal(10, PlayerPrefs.GetInt("unlocking_no_pref"));
		Assert.False(store.Unlock_all_Button.activeSelf);
		PlayerPrefs.SetInt("mode", 2);
		MissionSelection missions = Missions();
		EngineHost.Frame();
		Assert.All(missions.Buttons, b => Assert.False(b.transform.GetChild(0).gameObject.activeSelf));
		// An unknown id logs its name and adds no coins. A null product must finish without any
		// error being recorded, because Dispose fails the test on any recorded error.
		store.Fulfill(new Product("com.other.gems"));
		Assert.True(Logged("Unrecognized productId \"com.other.gems\""));
		Assert.Equal(total, PlayerPrefs.GetFloat("TotalCoins"));
		store.Fulfill(null);
	}
}
