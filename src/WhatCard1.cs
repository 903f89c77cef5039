using UnityEngine;

/// <summary>
/// Sits on each card prefab of Deal1's deck and holds the card's value: 2 to 10, 10 for court
/// cards, 11 for an ace.
/// </summary>
public class WhatCard1 : MonoBehaviour
{
	public int cardNumber;
}
