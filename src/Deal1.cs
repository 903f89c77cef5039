/*
 * Runs a single-player blackjack table. OnGUI draws immediate-mode buttons for chips, deal, rebet,
 * clear, hit, double, stand and insurance, while coroutines lay out cards one at a time, waitTime
 * seconds apart. Each card is a prefab clone drawn at random from cards, and its
 * WhatCard1.cardNumber is added to playersHand or dealersHand, with aces taken as 11 until
 * CheckSum or CheckDealerSum lowers them by 10. The outcome methods settle the static cash, set
 * Finished and stamp timpdelay, and Update clears the table two seconds later while writing cash
 * to PlayerPrefs every frame. Flags set here, such as madeBet, showDealButton, hideHitButtons and
 * the playerHit and dh chains, decide which buttons the next GUI pass draws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// ExecuteInEditMode lets Unity call these callbacks in the editor too, so the PlayerPrefs write in
/// Update can also happen outside Play mode.
/// </summary>
[ExecuteInEditMode]
public class Deal1 : MonoBehaviour
{

    /// <summary>
    /// The full set of card prefabs. ResetDeck copies it into cards, and DealCard only ever removes
    /// from that copy, so this list stays whole.
    /// </summary>
    public List<GameObject> deck;
	public bool ApplovinAds;
	public Texture2D Logo;
	public Texture2D bonusTextImg;
    public TextMesh dealRebetText;
	/// <summary>
	/// The stake of the last hand dealt. Rebet reuses it, Double adds it to placeBet a second time,
	/// and both buttons are offered only while cash &gt;= lastBet.
	/// </summary>
	public int lastBet;
	/// <summary>
	/// Chips on the table. Every chip press has already taken the amount out of cash, so payouts
	/// add back multiples of placeBet rather than only the profit.
	/// </summary>
	public int placeBet;
	public TextMesh cashText;
    public TextMesh yourBet;
    public TextMesh PlaceText;
    public GameObject bounceYourBetText;
	public GameObject bounceCashText;
	public GameObject bouncePlaceBetText;
	public GameObject placeBetText;
    /// <summary>
    /// Running dealer total with aces counted as 11 until CheckDealerSum lowers them. Update turns
    /// keepGoing off once this reaches 17.
    /// </summary>
    public int dealersHand;
    public int playersHand;
	/// <summary>
	/// Counts settled rounds, one for each outcome method. At 10, while ShowBonus is true, OnGUI
	/// shows the bonus panel, and both of its buttons reset the count to 0.
	/// </summary>
	public int hands;
    /// <summary>
    /// Player aces still counted as 11. Each 10-point reduction in CheckSum uses up one of them, so
    /// a hand can never be lowered more times than it holds aces.
    /// </summary>
    public int howManyAces;
    public int dealerAces;
    [HideInInspector]
    public List<GameObject> cards = new List<GameObject>();
    public string prefix = string.Empty;
    public string dPrefix = string.Empty;
    /// <summary>
    /// Seconds each coroutine waits before a card. These waits also let Update recompute keepGoing
    /// between dealer cards.
    /// </summary>
    public float waitTime = 1.0f;
	/// <summary>
	/// Time.time of a Deal press made with no chips on the table. OnGUI shows bouncePlaceBetText
	/// for elapsed 0–0.5 s, hides it for 0.5–1, shows it for 1–1.5, hides it for 1.5–2, and leaves
	/// it on after 2 s, which gives two blinks.
	/// </summary>
	public float flicaritTime = 1.0f;
    /// <summary>
    /// Dealer card slots in dealing order. dpos2 holds the face-down blank first and then the
    /// dealer's real second card.
    /// </summary>
    public Transform dpos1;
    public Transform dpos2;
    public Transform dpos3;
    public Transform dpos4;
    public Transform dpos5;
    public Transform dpos6;
    public Transform dpos7;
    public GameObject blank;

    public Transform pPos1;
    public Transform pPos2;
    public Transform posHit1;
    public Transform posHit2;
    public Transform posHit3;
    public Transform posHit4;
    public Transform posHit5;
    public GameObject textBackingDealer;
    public GameObject textBackingPlayer;
    public TextMesh playerTextMesh;
    public TextMesh dealerTextMesh;

    /// <summary>
    /// References to the cards now on the table, kept only so DestroyAll can remove them between
    /// rounds.
    /// </summary>
    private GameObject dealerFirstCard;
    private GameObject dealer2Card;
    private GameObject dealer3Card;
    private GameObject dealer4Card;
    private GameObject dealer5Card;
    private GameObject dealer6Card;
    private GameObject dealer7Card;
    private GameObject playerFirstCard;
    private GameObject playerSecondCard;
    private GameObject playersHitCard1;
    private GameObject playersHitCard2;
    private GameObject playersHitCard3;
    private GameObject playersHitCard4;
    private GameObject playersHitCard5;
    /// <summary>
    /// A one-hot chain for hits. Each Hit press clears the current flag and sets the next one.
    /// OnGUI draws a Hit button only for playerHit1 to playerHit4, so a hand takes at most four
    /// hits.
    /// </summary>
    public bool playerHit1;
    public bool playerHit2;
    public bool playerHit3;
    public bool playerHit4;
    public bool playerHit5;
	public bool flicarePLACE;
	/// <summary>
	/// Set once an insurance chip is placed, which stops a second insurance bet in the same round.
	/// Every outcome method clears it.
	/// </summary>
	public bool BetOnceInsurance;
    /// <summary>
    /// Read by FinishDealersHand before each dealer card. Update recomputes it from dealersHand
    /// during the coroutine's waits, so the dealer stops drawing at 17 or more, soft totals
    /// included (A+6 = 17 stands).
    /// </summary>
    public bool keepGoing = true;
    /// <summary>
    /// Chain for the dealer's cards 2 to 7. Each dealer block sets the next flag, so card n is
    /// dealt only after card n-1. dh2 starts true, and DestroyAll resets only dh3 to dh7.
    /// </summary>
    public bool dh2 = true;
    public bool dh3;
    public bool dh4;
    public bool dh5;
    public bool dh6;
    public bool dh7;
	/// <summary>
	/// Shows the out-of-coins panel, but only together with ShowBonus.
	/// </summary>
	public bool showWatch;
    public GameObject blankCard;

    public GameObject youWinText;
    public GameObject youWinCube;
    public GameObject youLoseText;
    public GameObject youLoseCube;
    public GameObject bustedText;
    public GameObject bustedCube;
    public GameObject pushText;
    public GameObject pushCube;
    public GameObject dBJText;
    public GameObject dBJCube;
    public GameObject pBJText;
    public GameObject pBJCube;
	public GameObject insurancewrite;
    public GUISkin pokerSkin;

    public bool showStandButton = false;
    public bool showDealButton = true;
    public bool showDoubleDown;
    public bool showSplitButton = true;
    public bool showRebetButton;
    public bool hideHitButtons;
    /// <summary>
    /// True while a hand is in play. The chip buttons are drawn only while it is false and Finished
    /// is false.
    /// </summary>
    public bool madeBet;

	/// <summary>
	/// Gates both the bonus and the out-of-coins panels. Outcome methods clear it and Update sets
	/// it again after the table clear, so both panels appear only between rounds.
	/// </summary>
	public bool ShowBonus;
	public bool playbonussound;
	/// <summary>
	/// Set while the bonus panel is up. Chip, Deal, Rebet and Clear presses are ignored while it is
	/// set, but Stand, Double and Hit do not check it.
	/// </summary>
	public bool blockbuttons;
	/// <summary>
	/// Time.time of the last outcome. Update clears the table once more than 2 seconds have passed.
	/// </summary>
	public float timpdelay = 1.0f;


	/// <summary>
	/// Set when the dealer's second card is worth 10. OnGUI pays it during the wait after that
	/// card, while InsuranceBetAvaible is still true, and then clears it so the payout happens
	/// once.
	/// </summary>
	public bool insurancewin;
	/// <summary>
	/// Records which insurance chip was placed. A win returns 10 for the 5 stake and 20 for the 10
	/// stake; the stake itself was deducted when the chip was pressed, so the net gains are 5 and
	/// 10.
	/// </summary>
	public bool insurance5;
    public bool insurance10;



    /// <summary>
    /// The card dealt by Double, looked up by its name "double" so DestroyAll can remove it.
    /// </summary>
    public GameObject doubleDown;
    public GUIStyle DealStyle;
    public GUIStyle RebetStyle;
    public GUIStyle ClearStyle;
    public GUIStyle StandStyle;
    public GUIStyle Chip5;
    public GUIStyle Chip10;
    public GUIStyle Chip25;
    public GUIStyle Chip50;
    public GUIStyle Chip100;
    public GUIStyle Hit;
    public GUIStyle Play;
    public GUIStyle Double;
    public GUIStyle WatchButtonStyle;
    public GUIStyle ShopStyle;
    public GUIStyle NoThanksStyle;

    public Texture2D scoreBackImg;
    public Texture2D Chip5G;
    public Texture2D Chip10G;
    public Texture2D Chip25G;
    public Texture2D Chip50G;
    public Texture2D Chip100G;
    /// <summary>
    /// Background of the last chip button pressed. Clear and the table clear move it to
    /// LastChipPariat, and Rebet copies it back.
    /// </summary>
    public Texture2D ChipPariat;
    public Texture2D LastChipPariat;
    public Texture2D ChipPariatInsurance;
    public Texture2D WatchBackground;
    public Texture2D BonusBackground;
    /// <summary>
    /// True from an outcome until Update's delayed table clear, and it keeps the chip buttons
    /// hidden for that time.
    /// </summary>
    public bool Finished = false;

    public Transform splitCard1Pos;
    public Transform splitCard2Pos;

	public GameObject TableIphone;
	public GameObject TableIphone4;
	public GameObject TableIpad;
	public GameObject CashText;
	/// <summary>
	/// Chosen in Start from the screen's aspect ratio. It also sets where CashText sits.
	/// </summary>
	public bool IsIphone;

    public AudioSource ClickSource;
    public AudioSource BetSource;
    public AudioSource BlackjackSource;
    public AudioSource LoseSource;
    public AudioSource PushSource;
    public AudioSource WinSource;
    public AudioSource DealSource;
    public AudioSource BonusSource;

    public GUIStyle textFonts;
    public GUIStyle bonustextFonts;

	/// <summary>
	/// Set by Blank when the dealer's up card is an ace. While it is true, OnGUI offers the 5 and
	/// 10 chips as insurance bets.
	/// </summary>
	public bool InsuranceBetAvaible;


	public static bool shouldShow = false;
	/// <summary>
	/// Static, so it survives scene loads such as a visit to the Shop scene. On a first run Start
	/// stores 100 under _Cash but sets cash to 500, and the first Update write then replaces the
	/// stored value with 500.
	/// </summary>
	public static int cash = 500;
    /// <summary>
    /// Each sound helper loads its clip from Resources by name on every call and plays it on its
    /// own AudioSource. A repeat call restarts that clip instead of layering a second one.
    /// </summary>
    void PlayClickSound()
    {
        AudioClip sound = Resources.Load("button") as AudioClip;
        ClickSource.clip = sound;
        ClickSource.Play();

    }

    void BetSound()
    {
        AudioClip sound = Resources.Load("bet") as AudioClip;
        BetSource.clip = sound;
        BetSource.Play();

    }

    void BlackjackSound()
    {
        AudioClip sound = Resources.Load("blackjack") as AudioClip;
        BlackjackSource.clip = sound;
        BlackjackSource.Play();

    }

    void LoseSound()
    {
        AudioClip sound = Resources.Load("lose") as AudioClip;
        LoseSource.clip = sound;
        LoseSource.Play();

    }

    void PushSound()
    {
        AudioClip sound = Resources.Load("push") as AudioClip;
        PushSource.clip = sound;
        PushSource.Play();

    }

    void WinSound()
    {
        AudioClip sound = Resources.Load("win") as AudioClip;
        WinSource.clip = sound;
        WinSource.Play();

    }

    void DealSound()
    {
        AudioClip sound = Resources.Load("card") as AudioClip;
        DealSource.clip = sound;
        DealSource.Play();

    }

	void BonusSound()
	{
		AudioClip sound = Resources.Load("bonus") as AudioClip;
		BonusSource.clip = sound;
		BonusSource.Play();
	}

	/// <summary>
	/// Picks the table layout, restores cash and resets the bet state before the first round.
	/// </summary>
	void Start()
	{
		if(GoogleAdmobManagerScript.gInstance != null)
		{
			GoogleAdmobManagerScript.gInstance.isPlayarea = true;
		}
		Debug.Log((float)Screen.height / Screen.width);
		// Height/width picks the table: 2048x1536 gives 1.333, which uses TableIpad; 960x640 gives
		// 1.5, which uses TableIphone4; 1136x640 gives 1.775 and falls to the else branch. Ratios
		// of exactly 1.4 or 1.6, or of 1.2 and below, also fall to the else branch.
		if ((float)Screen.height / Screen.width > 1.2f && (float)Screen.height / Screen.width < 1.4f)
		{
			IsIphone = false;
			TableIpad.SetActive(true);
			TableIphone.SetActive(false);
			TableIphone4.SetActive(false);
		}
		else if ((float)Screen.height / Screen.width > 1.4f && (float)Screen.height / Screen.width < 1.6f)
		{
			IsIphone = false;
			TableIpad.SetActive(false);
			TableIphone.SetActive(false);
			TableIphone4.SetActive(true);
		}
		else
		{
			Debug.Log("E IPHONE");
			IsIphone = true;
			TableIpad.SetActive(false);
			TableIphone.SetActive(true);
			TableIphone4.SetActive(false);
		}

		Debug.Log ("" + CashText.transform.position);
		if(IsIphone)
		{
			CashText.transform.position = new Vector3(0.7372541f, 3.11f, -5.293941f);
		}
		else
		{
			CashText.transform.position = new Vector3(1.013882f, 3.11f, -5.293941f);

		}
		blockbuttons = false;
		showWatch = false;

		// GetInt returns 0 when the key is missing, so this branch runs only until FirstTime5 has
		// been written.
		if (PlayerPrefs.GetInt ("FirstTime5") == 0) 
		{


			PlayerPrefs.SetInt ("_Cash",100);
			PlayerPrefs.SetInt ("FirstTime5", 10);
			Debug.Log ("case =" + PlayerPrefs.GetInt ("_Cash"));
			cash = 500;

		} 
		else 
		{
			cash = PlayerPrefs.GetInt ("_Cash");
			Debug.Log ("case<5 =" + cash);
			// Below 5 the player cannot afford even the smallest chip, so the out-of-coins panel
			// is armed.
			if (cash < 5) {

				showWatch = true;
				ShowBonus = true;
			
			}

		}
		showRebetButton = true;
		LastChipPariat = ChipPariat;
		ChipPariat = null;
		ChipPariatInsurance = null;
		madeBet = false;
        // Fills the draw pile. Rounds after this reset their totals through DestroyAll instead.
        ResetDeck();


	}



    void Update()
    {
		if(GoogleAdmobManagerScript.gInstance != null)
		{
			GoogleAdmobManagerScript.gInstance.isPlayarea = true;
		}

		if(Input.GetKeyDown(KeyCode.C) )
		{
			// The write just below stores _Cash again in the same frame, so the current cash
			// survives this wipe.
			PlayerPrefs.DeleteAll();
		}
		PlayerPrefs.SetInt ("_Cash", cash);
		// Runs once, 2 seconds after an outcome, because Finished is cleared inside.
		if (Time.time - timpdelay > 2 && Finished) {

			showRebetButton = true;
			// placeBet is zeroed before the cash addition, so that addition adds nothing: the
			// outcome method has already settled the stake.
			placeBet = 0;
			DestroyAll ();
			LastChipPariat = ChipPariat;
			ChipPariat = null;
			ChipPariatInsurance = null;
			cash = cash+placeBet;
			placeBet = 0;
			Finished = false;
			// Lets the bonus and out-of-coins panels show again now that the round is over.
			ShowBonus = true;
		}

        if (dealersHand >= 17)
        {
            keepGoing = false;
        }
       
        else
        {
            keepGoing = true;
        }
        yourBet.text = placeBet+string.Empty;
        cashText.text = cash + string.Empty;
    } // end of update


    void OnGUI()
{
        GUI.skin = pokerSkin;

        // The chip images are drawn every frame under the chip buttons, so the chips stay visible
        // even when a button is hidden because it is unaffordable or a hand is in play.
        GUI.DrawTexture(new Rect(Screen.width * 0.13f, Screen.height * 0.74f, Screen.width * 0.13f, Screen.width * 0.13f), Chip5G);
        GUI.DrawTexture(new Rect(Screen.width * 0.28f, Screen.height * 0.77f, Screen.width * 0.13f, Screen.width * 0.13f), Chip10G);
        GUI.DrawTexture(new Rect(Screen.width * 0.43f, Screen.height * 0.79f, Screen.width * 0.13f, Screen.width * 0.13f), Chip100G);
        GUI.DrawTexture(new Rect(Screen.width * 0.58f, Screen.height * 0.77f, Screen.width * 0.13f, Screen.width * 0.13f), Chip50G);
        GUI.DrawTexture(new Rect(Screen.width * 0.73f, Screen.height * 0.74f, Screen.width * 0.13f, Screen.width * 0.13f), Chip25G);
		if(IsIphone)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.46f, Screen.height * 0.64f, Screen.width * 0.1f, Screen.width * 0.1f), Chip100G);

		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.46f, Screen.height * 0.64f, Screen.width * 0.1f, Screen.width * 0.1f), Chip100G);

		}



		// Elapsed time since flicaritTime picks on or off. With flicaritTime never set, elapsed
		// soon exceeds 2 and the text stays on.
		if (Time.time - flicaritTime < 0.5f|| (Time.time - flicaritTime > 1 && Time.time - flicaritTime < 1.5f
			|| (Time.time - flicaritTime > 2)))
		{
			bouncePlaceBetText.SetActive(true);
		}
		else
		{
			bouncePlaceBetText.SetActive(false);
		}


        // Deal mode, entered by any chip press, which also turns Rebet mode off.
        if (showDealButton)
        {

            dealRebetText.text = "Deal";
			if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.88f, Screen.width * 0.26f, Screen.width * 0.11f), string.Empty, DealStyle))
			{
				if(!blockbuttons)
				{
					PlayClickSound();
					// Deal with no chips does nothing here. The empty-bet blink is started only by
					// the Rebet-mode Deal button.
					if (placeBet > 0)
					{
						Debug.Log("DealStyle1");

						StartCoroutine(StartDealing());
						showDealButton = false;

						madeBet = true;
						placeBetText.gameObject.SetActive(false);
						// Remembered for Rebet and Double.
						lastBet = placeBet;
						showStandButton = false;

					} 

					if(placeBet <= 0)
					{
						Debug.Log("DealStyle2");
					}
				}

				
            }

			if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.84f, Screen.width * 0.26f, Screen.width * 0.11f), string.Empty, RebetStyle))
			{
				if(!blockbuttons)
				{
					PlayClickSound();
				}
            }

            // Returns the chips on the table to cash and clears the table state.
            if (GUI.Button(new Rect(Screen.width * 0.155f, Screen.height * 0.84f, Screen.width * 0.26f, Screen.width * 0.11f), string.Empty, ClearStyle))
			{
				if(!blockbuttons)
				{
					PlayClickSound();
					DestroyAll();
					LastChipPariat = ChipPariat;
					ChipPariat = null;
					cash = cash + placeBet;
					placeBet = 0;
				}
            }
		

        }
		// Rebet mode reuses the same three button slots as Deal mode.
		if(cash > 0)
		{
		if (cash >= lastBet && showRebetButton)
        {
            dealRebetText.text = "Rebet";
			if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.88f, Screen.width * 0.26f, Screen.width * 0.11f), string.Empty, DealStyle))
			{
				if(!blockbuttons)
				{
					PlayClickSound();
					if (placeBet > 0)
					{
						Debug.Log("DealStyle3");
						// DestroyAll resets totals and ace counts before the coroutine adds new
						// cards.
						DestroyAll ();
						StartCoroutine(StartDealing());

						showDealButton = false;

						madeBet = true;
						placeBetText.gameObject.SetActive(false);
						lastBet = placeBet;
						showStandButton = false;

					}
					else
					{
						Debug.Log("DealStyle4");
						flicaritTime = Time.time;
					}
				}

            }

			if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.84f, Screen.width * 0.26f, Screen.width * 0.11f), string.Empty, RebetStyle))
			{
				if(!blockbuttons)
				{
					// Deals again with the previous stake. When nothing is placed, lastBet moves
					// from cash to placeBet: with lastBet 25 and cash 100, placeBet becomes 25 and
					// cash 75. The coroutine's first wait means this lands before any card is
					// counted.
					if(lastBet > 0)
					{
						PlayClickSound();
						DestroyAll ();
						StartCoroutine(StartDealing());
						ChipPariat = LastChipPariat;
						madeBet = true;
						placeBetText.SetActive(false);
						yourBet.gameObject.SetActive(true);
						showRebetButton = false;
						showStandButton = false;

						if(placeBet == 0)
						{
							placeBet = lastBet;
							cash = cash - lastBet;
						}

					}

				}
            }

			if (GUI.Button(new Rect(Screen.width * 0.155f, Screen.height * 0.84f, Screen.width * 0.26f, Screen.width * 0.11f), string.Empty, ClearStyle))
			{
				if(!blockbuttons)
				{
					PlayClickSound();
					DestroyAll ();
					LastChipPariat = ChipPariat;
					ChipPariat = null;
					cash = cash + placeBet;
					placeBet = 0;
				}
            }


        }
		}

        if (showStandButton)
        {
            // Stand hands control to the dealer coroutine, and the Hit buttons are hidden for the
            // rest of the round.
            if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.88f, Screen.width * 0.26f, Screen.width * 0.11f), string.Empty, StandStyle))
            {
                PlayClickSound();
				StartCoroutine(FinishDealersHand());
				showStandButton = false;
                showDoubleDown = false;
                hideHitButtons = true;
            }
        }

        if (cash >= lastBet && showDoubleDown)
        {
            // Offered only while playerHit1 is true, that is before any hit. The stake doubles:
            // bet 10 with cash 90 gives placeBet 20 and cash 80, and a win then pays 40.
            if (playerHit1 && GUI.Button(new Rect(Screen.width * 0.155f, Screen.height * 0.84f, Screen.width * 0.26f, Screen.width * 0.11f), string.Empty, Double))
            {
                PlayClickSound();
                hideHitButtons = true;
                showStandButton = false;
                showDoubleDown = false;
                GameObject a = DealCard();
                a.transform.position = posHit1.transform.position;
				a.name = "double";
				doubleDown = GameObject.Find("double");
				int num = doubleDown.GetComponent<WhatCard1>().cardNumber;

				placeBet =placeBet + lastBet;
				cash = cash - lastBet;
				if (num == 11)
				{
					howManyAces += 1;
					playersHand += 11;
				}
				else
					playersHand += num;

				// One card only. CheckSum settles 21 or a bust at once; any total under 21 goes
				// straight to the dealer.
				CheckSum();
				if (playersHand < 21)
					StartCoroutine(FinishDealersHand());
            }
        }
        if (showWatch && ShowBonus)
        {
			// A lower depth draws this panel above the table GUI.
			GUI.depth = -2;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), WatchBackground);
            if (GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.540f, Screen.width * 0.72f, Screen.height * 0.08f), "", WatchButtonStyle))
            {
                PlayClickSound();
				GoogleAdmobManagerScript.gInstance.showRewardVidoeAd ();
				showWatch = false;
            }

            if (GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.745f, Screen.width * 0.72f, Screen.height * 0.08f), "", ShopStyle))
            {
                PlayClickSound();
                // cash is static, so the balance carries into the Shop scene.
                SceneManager.LoadScene("Shop");
            }

			GUI.Label(new Rect(Screen.width * 0.15f, Screen.height * 0.23f, Screen.width * 0.72f, Screen.height * 0.12f), "You Have 0 Coins", textFonts);
			GUI.Label(new Rect(Screen.width * 0.15f, Screen.height * 0.350f, Screen.width * 0.72f, Screen.height * 0.12f), "WATCH A VIDEO", textFonts);
			GUI.Label(new Rect(Screen.width * 0.15f, Screen.height * 0.41f, Screen.width * 0.72f, Screen.height * 0.12f), "GET 100 FREE COINS", textFonts);
		
			GUI.Label(new Rect(Screen.width * 0.15f, Screen.height * 0.63f, Screen.width * 0.72f, Screen.height * 0.12f), "OR BUY MORE", textFonts);
        }

		//handle the bets

		// While Finished, placeBet still holds the settled stake until Update clears the table.
		if(!madeBet && !Finished)
		{
			// Chip buttons appear only for amounts cash can cover, so chip presses never take cash
			// below zero. With cash 30, only the 5, 10 and 25 buttons are drawn.
			placeBetText.gameObject.SetActive(true);
			if (cash >= 5)
			{
				if(GUI.Button(new Rect(Screen.width * 0.13f, Screen.height * 0.74f, Screen.width * 0.13f, Screen.width * 0.13f), string.Empty, Chip5))
				{
					if(!blockbuttons)
					{
						BetSound();
						ChipPariat = Chip5.normal.background;
						yourBet.gameObject.SetActive(true);
						placeBet = placeBet +5;
						cash = cash - 5;
						showDealButton = true;
						showRebetButton = false;
					}
				}
			}

			if (cash >= 10)
			{
				if(GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.77f, Screen.width * 0.13f, Screen.width * 0.13f), string.Empty, Chip10))
				{
					if(!blockbuttons)
					{
						BetSound();
						ChipPariat = Chip10.normal.background;
						yourBet.gameObject.SetActive(true);
						placeBet = placeBet +10;
						cash = cash - 10;
						showDealButton = true;
						showRebetButton = false;
					}
				}
			}

			if (cash >= 25)
			{
				if(GUI.Button(new Rect(Screen.width * 0.73f, Screen.height * 0.74f, Screen.width * 0.13f, Screen.width * 0.13f), string.Empty, Chip25))
				{
					if(!blockbuttons)
					{
						BetSound();
						ChipPariat = Chip25.normal.background;
						yourBet.gameObject.SetActive(true);
						placeBet = placeBet +25;
						cash = cash - 25;
						showDealButton = true;
						showRebetButton = false;
					}
				}
			}

			if (cash >= 50)
			{
				if(GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.77f, Screen.width * 0.13f, Screen.width * 0.13f), string.Empty, Chip50))
				{
					if(!blockbuttons)
					{
						BetSound();
						ChipPariat = Chip50.normal.background;
						yourBet.gameObject.SetActive(true);
						placeBet = placeBet +50;
						cash = cash - 50;
						showDealButton = true;
						showRebetButton = false;
					}
				}
			}

			if (cash >= 100)
			{
				if(GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.79f, Screen.width * 0.13f, Screen.width * 0.13f), string.Empty, Chip100))
				{
					if(!blockbuttons)
					{
						BetSound();
						ChipPariat = Chip100.normal.background;
						yourBet.gameObject.SetActive(true);
						placeBet = placeBet +100;
						cash = cash - 100;
						showDealButton = true;
						showRebetButton = false;
					}
				}
			}
		}

		// madeBet is true during a hand, so the 5 and 10 chip slots here act only as insurance
		// buttons. The insurance stake leaves cash immediately.
		if (InsuranceBetAvaible)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.76f, Screen.height * 0.35f, Screen.width * 0.1f, Screen.width * 0.1f), ChipPariatInsurance);
			if (cash >= 5 && BetOnceInsurance == false)
			{
				if(GUI.Button(new Rect(Screen.width * 0.13f, Screen.height * 0.74f, Screen.width * 0.13f, Screen.width * 0.13f), string.Empty, Chip5))
				{
					if(!BetOnceInsurance)
					{
						BetSound();
						insurance5 = true;
						insurance10 = false;
						ChipPariatInsurance = Chip5.normal.background;
						cash = cash -5;
						BetOnceInsurance = true;

					}

				}

			}

			if (cash >= 10 && BetOnceInsurance == false)
			{
					if(GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.77f, Screen.width * 0.13f, Screen.width * 0.13f), string.Empty, Chip10))
					{
						if(!BetOnceInsurance)
						{
					BetSound();
					insurance5 = false;
					insurance10 = true;
					ChipPariatInsurance = Chip10.normal.background;
					cash = cash -10;
					BetOnceInsurance = true;
						}
					}

				}

			if (insurancewin)
			{
				Debug.Log("E BINE SI AICI");
				Debug.Log(insurance5 + " si " + insurance10);
				if (insurance5)
				{
					Debug.Log("DAMI 10");
					cash = cash + 10;
				}
				if (insurance10)
				{
					Debug.Log("DAMI 20");
					cash = cash + 20;
				}
				insurancewin = false;
			}

		}

		// The tenth settled round raises this panel once Update has set ShowBonus again.
		// blockbuttons keeps the table buttons idle until the player picks one of its two buttons.
		if(hands == 10 && ShowBonus)
		{

			blockbuttons = true;
			if(playbonussound)
			{
				BonusSound();
				playbonussound = false;
			}

			GUI.depth = -3;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BonusBackground);
			GUI.DrawTexture(new Rect(Screen.width * 0.095f, Screen.height * 0.25f, Screen.width * 0.83f, Screen.height * 0.16f), bonusTextImg);

			if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.62f, Screen.width * 0.64f, Screen.height * 0.09f), "", WatchButtonStyle))
			{
				blockbuttons = false;
				PlayClickSound();
				showWatch = false;
				ShowBonus = false;
				GoogleAdmobManagerScript.gInstance.showRewardVidoeAd ();
				hands = 0;
			}

			if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.74f, Screen.width * 0.64f, Screen.height * 0.09f), "", NoThanksStyle))
			{
				blockbuttons = false;
				PlayClickSound();
				ShowBonus = false;
				hands = 0;

			}
			GUI.Label(new Rect(Screen.width * 0.14f, Screen.height * 0.43f, Screen.width * 0.72f, Screen.height * 0.12f), "WATCH A VIDEO", textFonts);
			GUI.Label(new Rect(Screen.width * 0.14f, Screen.height * 0.490f, Screen.width * 0.72f, Screen.height * 0.12f), "GET 100 BONUS COINS", textFonts);
		}


			//handle the hits

        if (!hideHitButtons)
        {

            if (playerHit1)
            {
                if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.84f, Screen.width * 0.26f, Screen.width * 0.11f), string.Empty, Hit))
                {
                    PlayClickSound();
                    DealSound();
                    GameObject a = DealCard();
                    a.transform.position = posHit1.transform.position;
                    a.name = "hit1";
                    playersHitCard1 = GameObject.Find("hit1");
                    int num = playersHitCard1.GetComponent<WhatCard1>().cardNumber;
                    // Aces enter as 11 and are counted so CheckSum can lower them later.
                    if (num == 11)
                    {
                        howManyAces += 1;
                        playersHand += 11;
                    }
                    else
                        playersHand += num;
                    CheckSum();
                    playerHit1 = false;
                    playerHit2 = true;
                }
            }

            if (playerHit2)
            {
                if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.84f, Screen.width * 0.26f, Screen.width * 0.11f), string.Empty, Hit))
                {
                    PlayClickSound();
                    DealSound();
                    GameObject a = DealCard();
                    a.transform.position = posHit2.transform.position;
                    a.name = "hit2";
                    playersHitCard2 = GameObject.Find("hit2");
                    int num = playersHitCard2.GetComponent<WhatCard1>().cardNumber;
                    if (num == 11)
                    {
                        howManyAces += 1;
                        playersHand += 11;
                    }
                    else
                        playersHand += num;
                    CheckSum();
                    playerHit2 = false;
                    playerHit3 = true;
                }
            }

            if (playerHit3)
            {
                if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.84f, Screen.width * 0.26f, Screen.width * 0.11f), string.Empty, Hit))
                {
                    PlayClickSound();
                    DealSound();
                    GameObject a = DealCard();
                    a.transform.position = posHit3.transform.position;
                    a.name = "hit3";
                    playersHitCard3 = GameObject.Find("hit3");
                    int num = playersHitCard3.GetComponent<WhatCard1>().cardNumber;
                    if (num == 11)
                    {
                        howManyAces += 1;
                        playersHand += 11;
                    }
                    else
                        playersHand += num;
                    CheckSum();
                    playerHit3 = false;
                    playerHit4 = true;
                }
            }

            if (playerHit4)
            {
                if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.84f, Screen.width * 0.26f, Screen.width * 0.11f), string.Empty, Hit))
                {
                    PlayClickSound();
                    DealSound();
                    GameObject a = DealCard();
                    a.transform.position = posHit4.transform.position;
                    a.name = "hit4";
                    playersHitCard4 = GameObject.Find("hit4");
                    int num = playersHitCard4.GetComponent<WhatCard1>().cardNumber;
                    if (num == 11)
                    {
                        howManyAces += 1;
                        playersHand += 11;
                    }
                    else
                        playersHand += num;
                    CheckSum();
                    playerHit4 = false;
                    playerHit5 = true;
                }
            }

        }

    } //end of GUI


    /// <summary>
    /// Deals player, dealer, player with a wait before each card, then places the face-down blank.
    /// The Hit and Stand controls are enabled only after that.
    /// </summary>
    IEnumerator StartDealing()
    {
		
		yield return new WaitForSeconds(waitTime);
        DealSound();
        playerFirstCard = DealCard();
        playerFirstCard.transform.position = pPos1.transform.position;
        playerFirstCard.name = "playerFirst";
        int card1Value = playerFirstCard.GetComponent<WhatCard1>().cardNumber;
        // Two aces give 22 here; CheckSum then lowers this to 12 and uses up one ace.
        if (card1Value == 11)
        {
            howManyAces+=1;
        }
        playersHand += card1Value;
        yield return new WaitForSeconds(waitTime);
        DealSound();

        dealerFirstCard = DealCard();
        dealerFirstCard.transform.position = dpos1.transform.position;
        dealerFirstCard.name = "dealerFirst";
		Debug.Log("DASDSADAS" + dealerFirstCard.GetComponent<WhatCard1>().cardNumber);
        int dCard1 = dealerFirstCard.GetComponent<WhatCard1>().cardNumber;
        if (dCard1 == 11)
        {
            dealerAces+=1;
        }
        dealersHand += dCard1;

        yield return new WaitForSeconds(waitTime);
        DealSound();
        playerSecondCard = DealCard();
        playerSecondCard.transform.position = pPos2.transform.position;
        playerSecondCard.name = "playerSecond";
        int card2Value = playerSecondCard.GetComponent<WhatCard1>().cardNumber;
        if (card2Value == 11)
        {
            howManyAces+=1;
        }
        playersHand += card2Value;
        yield return new WaitForSeconds(waitTime);
        DealSound();
        showStandButton = true;
        showDoubleDown = true;
        hideHitButtons = false;
		Blank();
        // An opening ace plus a 10-value card totals 21, so CheckSum settles the hand through
        // PlayerBlackJack before any button is used.
        CheckSum();
        CheckDealerSum();
        playerTextMesh.text = prefix+playersHand;
        playerTextMesh.gameObject.SetActive(true);
		textBackingPlayer.gameObject.SetActive(true);
        dealerTextMesh.text = dPrefix+dealersHand;
        dealerTextMesh.gameObject.SetActive(true);
		textBackingDealer.gameObject.SetActive(true);
        // Set last so the Hit button appears only once all four cards are down.
        playerHit1 = true;
    }//end of deal 2 cards

	/// <summary>
	/// Puts the face-down placeholder on dpos2. The dealer's first card being an ace opens
	/// insurance.
	/// </summary>
	private void Blank()
	{
		blankCard = Instantiate(blank, dpos2.transform.position, dpos2.transform.rotation) as GameObject;
		blankCard.name = "blank";
		if (dealerFirstCard.GetComponent<WhatCard1>().cardNumber == 11 ) 
		{
			
			InsuranceBetAvaible = true;
		}
	}
 
    /// <summary>
    /// Reveals the dealer's hand by replacing the blank with real cards, up to seven in total, then
    /// scores the round with GetTotals.
    /// </summary>
    IEnumerator FinishDealersHand() 
    {
        Destroy(blankCard);
        if (dh2 && keepGoing)
        {
            DealSound();
			GameObject dealer2 = DealCard();
            dealer2.transform.position = dpos2.transform.position;
            dealer2.name = "dealerSecond";
            dealer2Card = GameObject.Find("dealerSecond");
            int dCard2 = dealer2Card.GetComponent<WhatCard1>().cardNumber;

			if (dCard2 == 11)
            {
                dealerAces += 1;
                dealersHand += 11;
            }
            else
            {
				dealersHand += dCard2;
            }
				
			// A 10-value hole card is what wins insurance; any other card clears the flag.
			if (dCard2 == 10)
			{
				Debug.Log("MERGE");
				insurancewin = true;
			}
			else
			{
				Debug.Log("NU MERGE");
				insurancewin = false;
			}

			if (dCard2 == 11 && dealersHand == 11)
			{
				dealersHand = 12;
			}
            CheckDealerSum();
            dh3 = true;
            // This wait always runs after the second card, so OnGUI gets frames to pay insurance
            // and Update gets frames to refresh keepGoing.
            yield return new WaitForSeconds(waitTime);
			
        }


        // Each later block draws only if the one before it ran and the refreshed total is still
        // under 17.
        if (dh3 && keepGoing)
        {
            DealSound();
            GameObject dealer3 = DealCard();
            dealer3.transform.position = dpos3.transform.position;
            dealer3.name = "dealer3";
            dealer3Card = GameObject.Find("dealer3");
            int dCard3 = dealer3Card.GetComponent<WhatCard1>().cardNumber;
            if (dCard3 == 11)
            {
                dealerAces += 1;
                dealersHand += 11;
            }
            else
            {
                dealersHand += dCard3;
            }
            CheckDealerSum();
            dh4 = true;
            yield return new WaitForSeconds(waitTime);
        }


        if (dh4 && keepGoing)
        {
            DealSound();
            GameObject dealer4 = DealCard();
            dealer4.transform.position = dpos4.transform.position;
            dealer4.name = "dealer4";
            dealer4Card = GameObject.Find("dealer4");
            int dCard4 = dealer4Card.GetComponent<WhatCard1>().cardNumber;
            if (dCard4 == 11)
            {
                dealerAces += 1;
                dealersHand += 11;
            }
            else
            {
                dealersHand += dCard4;
            }
            CheckDealerSum();
            dh5 = true;
            yield return new WaitForSeconds(waitTime);
        }


        if (dh5 && keepGoing)
        {
            DealSound();
            GameObject dealer5 = DealCard();
            dealer5.transform.position = dpos5.transform.position;
            dealer5.name = "dealer5";
            dealer5Card = GameObject.Find("dealer5");
            int dCard5 = dealer5Card.GetComponent<WhatCard1>().cardNumber;
            if (dCard5 == 11)
            {
                dealerAces += 1;
                dealersHand += 11;
            }
            else
            {
                dealersHand += dCard5;
            }
            CheckDealerSum();
            dh6 = true;
            yield return new WaitForSeconds(waitTime);
        }


        if (dh6 && keepGoing)
        {
            DealSound();
            GameObject dealer6 = DealCard();
            dealer6.transform.position = dpos6.transform.position;
            dealer6.name = "dealer6";
            dealer6Card = GameObject.Find("dealer6");
            int dCard6 = dealer6Card.GetComponent<WhatCard1>().cardNumber;
            if (dCard6 == 11)
            {
                dealerAces += 1;
                dealersHand += 11;
            }
            else
            {
                dealersHand += dCard6;
            }
            CheckDealerSum();
            dh7 = true;
            yield return new WaitForSeconds(waitTime);
        }


        if (dh7 && keepGoing)
        {
            DealSound();
            GameObject dealer7 = DealCard();
            dealer7.transform.position = dpos7.transform.position;
            dealer7.name = "dealer7";
            dealer7Card = GameObject.Find("dealer7");
            int dCard7 = dealer7Card.GetComponent<WhatCard1>().cardNumber;
            if (dCard7 == 11)
            {
                dealerAces += 1;
                dealersHand += 11;
            }
            else
            {
                dealersHand += dCard7;
            }
            CheckDealerSum();
        }

        // Reached even after CheckDealerSum has already called Win for a dealer bust.
        GetTotals();

    } // end of Finish Dealers hand

    /// <summary>
    /// A dealer bust is settled by CheckDealerSum. Here, equal totals tie, and a dealer total of 21
    /// or less that beats the player loses for the player. A player total above a dealer total
    /// under 21 wins: player 19 against dealer 18 wins, and against 20 loses.
    /// </summary>
    void GetTotals()
    {
  
        if (dealersHand == playersHand)
        {
            Tie();
        }

        if (dealersHand > playersHand && dealersHand <= 21)
        {
            Lose();
        }

        if (dealersHand < playersHand && dealersHand < 21)
        {
            Win();
        }

    } // end of get totals 

    /// <summary>
    /// Takes 10 off for each ace still counted as 11 until the total is 21 or less. For A, A, 9:
    /// 11+11 = 22 becomes 12 with one ace left, then 12+9 = 21.
    /// </summary>
    void CheckSum()
    {

        while (playersHand > 21 && howManyAces > 0)
        {
            howManyAces -= 1;
            playersHand -= 10;
        }

        playerTextMesh.text = prefix + playersHand;
        if (playersHand > 21)
        {
            Bust();
        }


        // Any total of exactly 21, after any number of cards, takes the PlayerBlackJack payout.
        if (playersHand == 21)
        {
            PlayerBlackJack();
        }
    } //end of player check sum 


    /// <summary>
    /// Same ace reduction as CheckSum, for the dealer. A dealer total still over 21 pays the player
    /// through Win.
    /// </summary>
    void CheckDealerSum()
    {
        while (dealersHand > 21 && dealerAces > 0)
        {
            dealerAces -= 1;
            dealersHand -= 10;
        }

        dealerTextMesh.text = dPrefix + dealersHand;

        if (dealersHand > 21)
        {
            Win();
        }

    } // end of dealer check sum 


    /// <summary>
    /// The outcome methods share these steps. timpdelay and Finished start Update's 2-second table
    /// clear, hands counts toward the bonus panel, the insurance flags are cleared, and madeBet
    /// false brings the chip buttons back once that clear has run. Bust pays nothing, since the
    /// stake is already gone.
    /// </summary>
    void Bust()
    {
		playbonussound = true;
        LoseSound();
        insurancewrite.SetActive(false);
        BetOnceInsurance = false;
		// The out-of-coins panel needs ShowBonus as well, so it appears only after Update's table
		// clear.
		if (cash < 5) {
			showWatch = true;
		}

		hands = hands + 1;
		Debug.Log ("YOU BUSTED");
		timpdelay = Time.time;
		Finished = true;
		ShowBonus = false;
        InsuranceBetAvaible = false;
        bustedText.SetActive(true);
        bustedCube.SetActive(true);
        hideHitButtons = true;
        showStandButton = false;
        showDoubleDown = false;
		madeBet = false;
		yourBet.gameObject.SetActive (true);

    } //end of busted

    void Win()
    {
		playbonussound = true;
        WinSound();
        insurancewrite.SetActive(false);
        BetOnceInsurance = false;
        Debug.Log("WINNER");
        youWinText.SetActive(true);
        youWinCube.SetActive(true);
		hands = hands + 1;

        InsuranceBetAvaible = false;
		timpdelay = Time.time;
		Finished = true;
		ShowBonus = false;
        // The stake has already left cash, so doubling it returns the stake plus an equal win: bet
        // 25 with cash 75 ends at 125.
        int winningBet = placeBet * 2;
        cash = cash + winningBet;

		madeBet = false;
		yourBet.gameObject.SetActive (true);

    } //end of win

    /// <summary>
    /// Nothing is credited, because the stake was taken when the chips were placed.
    /// </summary>
    void Lose()
    {
		playbonussound = true;
        InsuranceBetAvaible = false;
        LoseSound();
        insurancewrite.SetActive(false);
        BetOnceInsurance = false;
        MonoBehaviour.print("You Losttt!!!");

		if (cash < 5) {
			showWatch = true;
		}
		hands = hands + 1;
		timpdelay = Time.time;
		Finished = true;
		ShowBonus = false;

        youLoseText.gameObject.SetActive(true);
        youLoseCube.gameObject.SetActive(true);
		madeBet = false;
		yourBet.gameObject.SetActive (true);
    } // end of Lose

    void Tie()
    {
		playbonussound = true;
        InsuranceBetAvaible = false;

        PushSound();
        insurancewrite.SetActive(false);
        BetOnceInsurance = false;

		hands = hands + 1;
		timpdelay = Time.time;
		Finished = true;
		ShowBonus = false;

        MonoBehaviour.print("It's a Push or Tie");
        pushText.SetActive(true);
        pushCube.SetActive(true);
		madeBet = false;
		yourBet.gameObject.SetActive (true);
        // The whole stake is returned: placeBet, which a double has already doubled.
        cash = cash + placeBet;
    } //end of Tie

    /// <summary>
    /// Settles like Lose: nothing is credited and the dealer blackjack labels are shown.
    /// </summary>
    void DealerBlackJack()
    {
		playbonussound = true;
        LoseSound();
        insurancewrite.SetActive(false);
		if (cash < 5) {
			showWatch = true;
		}
		hands = hands + 1;
		timpdelay = Time.time;
		Finished = true;
		ShowBonus = false;
        MonoBehaviour.print("BLACKJACK");
        dBJText.SetActive(true);
        dBJCube.SetActive(true);
		madeBet = false;
		yourBet.gameObject.SetActive (true);
        BetOnceInsurance = false;
        InsuranceBetAvaible = false;
    } //end of dealer black jack


    /// <summary>
    /// Reached from CheckSum during a hand, so it also hides Hit, Stand and Double itself. It pays
    /// twice placeBet, the same as Win.
    /// </summary>
    void PlayerBlackJack()
    {
		playbonussound = true;
        BlackjackSound();
        insurancewrite.SetActive(false);
        BetOnceInsurance = false;
		hands = hands + 1;
		timpdelay = Time.time;
        InsuranceBetAvaible = false;
		Finished = true;
		ShowBonus = false;
        MonoBehaviour.print("YOU THE MAN 21 Blackjack");
        pBJText.SetActive(true);
        pBJCube.SetActive(true);
        hideHitButtons = true;
        showStandButton = false;
        showDoubleDown = false;
        int winningBet = placeBet * 2;
        cash = cash + winningBet;
		madeBet = false;
		yourBet.gameObject.SetActive (true);

    } //end of player black jack

    /// <summary>
    /// Draws without replacement: a random index into cards, then a clone of that prefab, then
    /// removal from the pile. The caller must position and name the clone. After a refill, cards
    /// already on the table can be drawn again.
    /// </summary>
    GameObject DealCard()
    {

        if (cards.Count == 0)
        {
            ResetDeck();

        }
            int index = UnityEngine.Random.Range(0, cards.Count);
            GameObject pickedCard = Instantiate(cards[index]) as GameObject;
            cards.RemoveAt(index);

            return pickedCard;
    }  // end o fdeal card

    void ResetDeck()
    {
        cards.Clear();
        cards.AddRange(deck); 
        
    }

    /// <summary>
    /// This clears the table and resets totals, ace counts and insurance bets between rounds. playerHit1 is set
    /// again by StartDealing, and dh2 keeps its initial true.
    /// </summary>
    void DestroyAll()
    {
        if (playerFirstCard != null)
        {
            Destroy(playerFirstCard);
        }

        if (playerSecondCard != null)
        {
            Destroy(playerSecondCard);
        }

        if (playersHitCard1 != null)
        {
            Destroy(playersHitCard1);
        }

        if (playersHitCard2 != null)
        {
            Destroy(playersHitCard2);
        }

        if (playersHitCard3 != null)
        {
            Destroy(playersHitCard3);
        }

        if (playersHitCard4 != null)
        {
            Destroy(playersHitCard4);
        }

        if (playersHitCard5 != null)
        {
            Destroy(playersHitCard5);
        }

        if (dealerFirstCard != null)
        {
            Destroy(dealerFirstCard);
        }

        if (dealer2Card != null)
        {
            Destroy(dealer2Card);
        }

        if (dealer3Card != null)
        {
            Destroy(dealer3Card);
        }

        if (dealer4Card != null)
        {
            Destroy(dealer4Card);
        }

        if (dealer5Card != null)
        {
            Destroy(dealer5Card);
        }

        if (dealer6Card != null)
        {
            Destroy(dealer6Card);
        }

        if (dealer7Card != null)
        {
            Destroy(dealer7Card);
        }

        if (blankCard != null)
        {
            Destroy(blankCard);
        }

        if (doubleDown != null)
        {
            Destroy(doubleDown);
        }

        // Hides both totals and every result label, so the next deal starts on a bare table.
        playerTextMesh.gameObject.SetActive(false);
		textBackingPlayer.gameObject.SetActive(false);
        dealerTextMesh.gameObject.SetActive(false);
		textBackingDealer.gameObject.SetActive(false);

        youWinText.SetActive(false);
        youWinCube.SetActive(false);

        youLoseText.SetActive(false);
        youLoseCube.SetActive(false);
        bustedText.SetActive(false);
        bustedCube.SetActive(false);
        pushText.SetActive(false);
        pushCube.SetActive(false);
        dBJText.SetActive(false);
        dBJCube.SetActive(false);
        pBJText.SetActive(false);
        pBJCube.SetActive(false);

        playerHit2 = false;
        playerHit3 = false;
        playerHit4 = false;
        playerHit5 = false;

        dh3 = false;
        dh4 = false;
        dh5 = false;
        dh6 = false;
        dh7 = false;
        // Totals and ace counts start from zero, because StartDealing adds to these fields and
        // does not assign them.
        howManyAces = 0;
        dealerAces = 0;
        playersHand = 0;
        dealersHand = 0;
        insurance5 = false;
        insurance10 = false;

    } //end of destroy all    

} //end of public clas
