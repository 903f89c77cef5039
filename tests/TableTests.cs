// One test for each job of the table, then the rules and branches those jobs rest on. Each test builds
// the table as the example does, presses its buttons by name and reads what the player would see.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class TableTests : IDisposable
{
	/// <summary>
	/// Each test instance gets its own prefs file under a fresh GUID, and Dispose deletes it, so
	/// saved coins never carry from one test into another.
	/// </summary>
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
	Deal1 table;

	public void Dispose() { File.Delete(prefs); }

	void Launch(int coins = 0, int[] deck = null, int width = 640, int height = 1136)
	{
		// With coins above 0 a prefs file is written holding _Cash and a FirstTime5 entry. With
		// the default 0 no file exists, and the first test expects 500 coins then. Calling Launch
		// again rebuilds the whole scene through Table.Build.
		if (coins > 0) File.WriteAllText(prefs, "FirstTime5=10\n_Cash=" + coins);
		table = Table.Build(width, height, prefs, deck);
	}

	// Seeds the stand-in's Random and puts the values where Deal1's draws from 52 cards fall, so that
	// they are dealt in this order; every other card is a 2.
	static int[] Stacked(params int[] values)
	{
		// Both generators start from seed 1, and the stub's Random.Range is System.Random.Next on
		// its own generator. So the draws here repeat the index sequence the table's draws will
		// take, as long as nothing else calls Random first.
		UnityEngine.Random.InitState(1);
		System.Random draws = new System.Random(1);
		int[] deck = Enumerable.Repeat(2, 52).ToArray();
		List<int> left = Enumerable.Range(0, 52).ToList();
		foreach (int value in values)
		{
			// Picks one of the positions still free, as a draw without replacement from a
			// shrinking deck would, puts the value there and drops the position. Stacked(10, 9, 7)
			// thus deals 10 first, 9 second and 7 third.
			int i = draws.Next(0, left.Count);
			deck[left[i]] = value;
			left.RemoveAt(i);
		}
		return deck;
	}

	string Press(params string[] commands)
	{
		string screen = null;
		foreach (string command in commands)
		{
			screen = Table.Command(table, command);
			// A command naming a button not on screen makes Table.Command answer with a "No" line,
			// so this fails the test with the command and screen instead of going on silently.
			Assert.False(screen.StartsWith("No "), command + ": " + screen);
		}
		return screen;
	}

	void PlayHands(int hands)
	{
		// Waiting 3 seconds lets the round clear, which takes about 2 seconds (see
		// RoundEnd_TwoSecondsAfterAResultClearsTheTable), before the next hand.
		for (int i = 0; i < hands; i++) Press("Chip5", "Deal", "Stand", "wait 3");
	}

	string Coins { get { return table.cashText.text; } }
	/// <summary>
	/// Read after a command, these are the buttons drawn in its last frame's OnGUI pass.
	/// </summary>
	IEnumerable<string> Buttons { get { return GUI.buttons.Select(b => b.style.name); } }

	[Fact]
	public void Launch_FirstLaunchGives500CoinsOnThePhoneTable()
	{
		Launch();
		Assert.Equal("500", Coins);
		Assert.True(table.TableIphone.activeSelf && !table.TableIpad.activeSelf && !table.TableIphone4.activeSelf);
		Assert.Equal(0.7372541f, table.CashText.transform.position.x);
	}

	[Fact]
	public void Launch_PicksTheTabletAndOlderPhoneTablesByScreenShape()
	{
		Launch(width: 1536, height: 2048);
		Assert.True(table.TableIpad.activeSelf && !table.TableIphone.activeSelf && !table.TableIphone4.activeSelf);
		Assert.Equal(1.013882f, table.CashText.transform.position.x);
		Launch(width: 640, height: 960);
		Assert.True(table.TableIphone4.activeSelf && !table.TableIphone.activeSelf && !table.TableIpad.activeSelf);
	}

	[Fact]
	public void Chips_MoveTheirValueFromCoinsToTheBet()
	{
		Launch();
		// Show empties the played sounds after each command, so the sounds in this screen come
		// from Chip100 alone.
		Assert.Contains("sounds: bet", Press("Chip5", "Chip10", "Chip25", "Chip50", "Chip100"));
		// 5 + 10 + 25 + 50 + 100 = 190 moves to the bet, leaving 500 − 190 = 310.
		Assert.Equal("310", Coins);
		Assert.Equal("190", table.yourBet.text);
	}

	[Fact]
	public void Chips_ThatTheCoinsCannotCoverAreNotDrawn()
	{
		Launch(coins: 30);
		// With 30 coins Chip50 and Chip100 are not drawn. After Chip25 only 5 remain, so only
		// Chip5 is.
		Assert.Equal(new[] { "Chip5", "Chip10", "Chip25" }, Buttons.Where(b => b.StartsWith("Chip")));
		Press("Chip25");
		Assert.Equal(new[] { "Chip5" }, Buttons.Where(b => b.StartsWith("Chip")));
	}

	[Fact]
	public void Clear_GivesTheBetBack()
	{
		Launch();
		Press("Chip50", "Clear");
		Assert.Equal("500", Coins);
		Assert.Equal("0", table.yourBet.text);
	}

	[Fact]
	public void Deal_DealsPlayerDealerPlayerAndABlankAndShowsTheTotals()
	{
		Launch(deck: Stacked(10, 9, 7));
		string screen = Press("Chip25", "Deal");
		// The player gets 10 and 7, so 10 + 7 = 17, while the dealer shows 9 with its second card
		// blank.
		Assert.Contains("cards: playerFirst 10, dealerFirst 9, playerSecond 7, blank\n", screen);
		Assert.Contains("playerTextMesh 17, dealerTextMesh 9", screen);
	}

	[Fact]
	public void Deal_WithNoBetDealsNothing()
	{
		Launch();
		Assert.Contains("cards: \n", Press("Deal"));
		Assert.Equal("500", Coins);
	}

	[Fact]
	public void Hit_DealsOneCardAndOver21Busts()
	{
		// Player 10 + 2 = 12. The first hit adds 5 for 17, the second adds 10 for 27, which busts
		// and leaves 500 − 25 = 475.
		Launch(deck: Stacked(10, 9, 2, 5, 10));
		Press("Chip25", "Deal");
		Assert.Contains("hit1 5\n", Press("Hit"));
		Assert.Equal("17", table.playerTextMesh.text);
		Assert.Contains("sounds: button, card, lose", Press("Hit"));
		Assert.True(table.bustedText.activeSelf);
		Assert.Equal("475", Coins);
	}

	[Fact]
	public void Hit_CountsAnAceAs1OnlyOver21AndStopsAtFour()
	{
		// Two aces make 22, so one counts as 1 for 12. The hit of 10 makes 22 again and the other
		// ace drops, giving 12. Three 2s then give 18, and after those four hits Hit is gone.
		Launch(deck: Stacked(11, 9, 11, 10, 2, 2, 2));
		Press("Chip25", "Deal");
		Assert.Equal("12", table.playerTextMesh.text);
		Press("Hit");
		Assert.Equal("12", table.playerTextMesh.text);
		Press("Hit", "Hit", "Hit");
		Assert.Equal("18", table.playerTextMesh.text);
		Assert.DoesNotContain("Hit", Buttons);
	}

	[Fact]
	public void Stand_AHigherPlayerTotalWinsTwiceTheBet()
	{
		// Player 19 against the dealer's 9 + 8 = 17. Coins go 500 − 25 = 475, then + 50 = 525.
		Launch(deck: Stacked(10, 9, 9, 8));
		Press("Chip25", "Deal");
		Assert.Contains("sounds: button, card, win", Press("Stand"));
		Assert.True(table.youWinText.activeSelf);
		Assert.Equal("525", Coins);
	}

	[Fact]
	public void Stand_LowerLosesEqualPushesAndADealerOver21Pays()
	{
		// Hand one is 17 against 19, lost, leaving 475. Hand two is 19 against 19, the bet
		// returns, 475. Hand three: the dealer's 6 + 10 = 16 draws 10 for 26, and the player's 19
		// is paid 50, back to 500.
		Launch(deck: Stacked(10, 9, 7, 10, 10, 9, 9, 10, 10, 6, 9, 10, 10));
		Press("Chip25", "Deal", "Stand");
		Assert.True(table.youLoseText.activeSelf);
		Assert.Equal("475", Coins);
		Press("wait 3", "Chip25", "Deal", "Stand");
		Assert.True(table.pushText.activeSelf);
		Assert.Equal("475", Coins);
		Press("wait 3", "Chip25", "Deal", "Stand");
		Assert.Equal("26", table.dealerTextMesh.text);
		Assert.Equal("500", Coins);
	}

	[Fact]
	public void Stand_DealerDrawsUnder17StopsAt17AndCountsItsUpAceAs1()
	{
		// Dealer 11 + 2 = 13 draws 10 for 23, the ace drops to 1 for 13, then draws 4 for 17 and
		// stops. The player's 19 wins, 525.
		Launch(deck: Stacked(10, 11, 9, 2, 10, 4));
		Press("Chip25", "Deal");
		string screen = Press("Stand");
		Assert.Contains("dealerSecond 2, dealer3 10, dealer4 4\n", screen);
		Assert.Equal("17", table.dealerTextMesh.text);
		Assert.Equal("525", Coins);
	}

	[Fact]
	public void Double_DoublesTheStakeDealsOneCardAndTheDealerPlays()
	{
		// Player 5 + 6 = 11 doubles and draws 9 for 20, against the dealer's 9 + 8 = 17. Two
		// stakes of 25 leave 450, and the win pays 100: 550.
		Launch(deck: Stacked(5, 9, 6, 9, 8));
		Press("Chip25", "Deal");
		Assert.Contains("double 9, dealerSecond 8\n", Press("Double"));
		Assert.Equal("50", table.yourBet.text);
		Assert.Equal("550", Coins);
	}

	[Fact]
	public void Double_NeedsCoinsForTheStakeAndAPushReturnsItWhole()
	{
		// Player 11 + 6 = 17 ties the dealer's 17, and both stakes return: 500. A 25 bet from 30
		// coins leaves 5, too few for a second 25.
		Launch(deck: Stacked(5, 9, 6, 6, 8));
		Press("Chip25", "Deal", "Double");
		Assert.True(table.pushText.activeSelf);
		Assert.Equal("500", Coins);
		Launch(coins: 30, deck: Stacked(5, 9, 6));
		Press("Chip25", "Deal");
		Assert.DoesNotContain("Double", Buttons);
	}

	[Fact]
	public void Total21_EndsTheHandAsABlackjackPayingTwiceTheBet()
	{
		// Player 10 + 11 = 21 on the deal alone, so 475 + 50 = 525.
		Launch(deck: Stacked(10, 9, 11));
		Assert.Contains("sounds: button, card, card, card, card, blackjack", Press("Chip25", "Deal"));
		Assert.True(table.pBJText.activeSelf);
		Assert.Equal("525", Coins);
	}

	[Fact]
	public void Rebet_DealsAgainWithTheLastBet()
	{
		Launch(deck: Stacked(10, 9, 7, 10, 10, 9, 9));
		Press("Chip25", "Deal", "Stand", "wait 3");
		// The first hand loses 25, leaving 475. Rebet takes 25 again, leaving 450, and deals the
		// next stacked cards.
		Assert.Contains("cards: playerFirst 10, dealerFirst 9, playerSecond 9, blank\n", Press("Rebet"));
		Assert.Equal("25", table.yourBet.text);
		Assert.Equal("450", Coins);
	}

	[Fact]
	public void Insurance_ADealerAceAndA10UnderneathPaysTheInsurance()
	{
		Launch(deck: Stacked(10, 11, 7, 10));
		// The dealer shows an ace, and a chip pressed now is insurance: 500 − 25 − 5 = 470. The
		// dealer's 11 + 10 = 21 then beats 17, and the insurance of 5 returns 10: 480.
		Press("Chip25", "Deal", "Chip5");
		Assert.Equal("470", Coins);
		Press("Stand");
		Assert.True(table.youLoseText.activeSelf);
		Assert.Equal("480", Coins);
	}

	[Fact]
	public void Insurance_IsOneChipARoundAndPaysOnlyInItsRound()
	{
		Launch(deck: Stacked(10, 11, 7, 10, 10, 11, 7, 10));
		Press("Chip25", "Deal", "Chip10");
		// After one insurance chip of 10, with 465 left, no Chip5 is drawn though the coins would
		// cover it.
		Assert.DoesNotContain("Chip5", Buttons);
		Press("Stand", "wait 3");
		// 465 + 20 from the insurance gives 485. In round two only the bet is placed and lost: 485
		// − 25 = 460.
		Assert.Equal("485", Coins);
		Press("Chip25", "Deal", "Stand");
		Assert.Equal("460", Coins);
	}

	[Fact]
	public void RoundEnd_TwoSecondsAfterAResultClearsTheTable()
	{
		Launch(deck: Stacked(10, 9, 7, 10));
		Press("Chip25", "Deal", "Stand");
		// At 1.5 seconds after the result the cards remain and no chips are drawn. By 2.5 seconds
		// the table is empty.
		Assert.Contains("cards: playerFirst", Press("wait 1.5"));
		Assert.DoesNotContain("Chip25", Buttons);
		string screen = Press("wait 1");
		Assert.Contains("cards: \n", screen);
		Assert.Contains("Chip25", Buttons);
		Assert.False(table.youLoseText.activeSelf);
		Assert.Equal("0", table.yourBet.text);
	}

	[Fact]
	public void Bonus_AfterTenHandsWatchGives100Coins()
	{
		// Every card a 10 makes each hand 20 against 20, a push, so coins stay 500 until the
		// video's 100. The stub's RewardedVideo pays that at once.
		Launch(deck: Enumerable.Repeat(10, 52).ToArray());
		PlayHands(10);
		Assert.Contains("GET 100 BONUS COINS", GUI.labels);
		Press("WatchButton");
		Assert.Equal("600", Coins);
		Assert.DoesNotContain("WatchButton", Buttons);
	}

	[Fact]
	public void Bonus_ComesAtExactlyTenHandsAndNoThanksStartsTheCountAgain()
	{
		Launch(deck: Enumerable.Repeat(10, 52).ToArray());
		PlayHands(9);
		Assert.DoesNotContain("NoThanks", Buttons);
		Press("Chip5", "Deal", "Stand");
		// The tenth hand gives the bonus sound once its round clears. NoThanks pays nothing, and
		// one more hand brings no panel, so the count started again.
		Assert.Contains("sounds: bonus", Press("wait 3"));
		Press("NoThanks");
		Assert.Equal("500", Coins);
		PlayHands(1);
		Assert.DoesNotContain("NoThanks", Buttons);
	}

	[Fact]
	public void LowCoins_AfterARoundOffersAVideoFor100CoinsOrTheShop()
	{
		Launch(coins: 25, deck: Stacked(10, 9, 7, 10));
		// All 25 coins are bet and lost, leaving 0. Shop only records the scene name in the stub,
		// so the panel stays and Watch still pays 100.
		Press("Chip25", "Deal", "Stand", "wait 3");
		Assert.Contains("You Have 0 Coins", GUI.labels);
		Assert.Contains("scene asked for: Shop", Press("Shop"));
		Press("WatchButton");
		Assert.Equal("100", Coins);
		Assert.DoesNotContain("Shop", Buttons);
	}

	[Fact]
	public void LowCoins_UnderFiveSavedOpensTheWatchPanelAtLaunch()
	{
		Launch(coins: 4);
		Assert.Contains("Shop", Buttons);
		Launch(coins: 5);
		Assert.DoesNotContain("Shop", Buttons);
	}

	[Fact]
	public void SavedCoins_ComeBackNextLaunchAndCDeletesThem()
	{
		Launch();
		Press("Chip25");
		// PlayerPrefs.Save writes the values to the prefs file that the next Launch loads, so the
		// 475 left after Chip25 comes back.
		PlayerPrefs.Save();
		Launch();
		Assert.Equal("475", Coins);
		// key C sets the key for one frame's Update. After saving, the next launch finds 500, as
		// on a first launch.
		Press("key C");
		PlayerPrefs.Save();
		Launch();
		Assert.Equal("500", Coins);
	}

	[Fact]
	public void Sounds_PlayTheirClipsFromResources()
	{
		// The stub loads a clip only if Resources/<name>.wav exists beside the test binary, and
		// Play records nothing for a null clip, so these asserts need those files.
		Launch(deck: Stacked(10, 9, 9, 10));
		Assert.EndsWith("sounds: bet", Press("Chip25"));
		Assert.EndsWith("sounds: button, card, card, card, card", Press("Deal"));
		Assert.Contains("sounds: button, card, push", Press("Stand"));
	}
}
