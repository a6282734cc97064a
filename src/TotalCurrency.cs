using UnityEngine;

/// <summary>
/// The one coin balance, kept under PlayerPrefs "TotalCoins" like CurrentCash, GameController and
/// PurchaseResults, so coins won anywhere can be spent in the garage.
/// </summary>
public class TotalCurrency {

	public static readonly TotalCurrency Static = new TotalCurrency();

	public int totalCurrency {
		get { return (int)PlayerPrefs.GetFloat("TotalCoins"); }
	}

	public void AddCurrency(int amount) {
		PlayerPrefs.SetFloat("TotalCoins", PlayerPrefs.GetFloat("TotalCoins") + amount);
		PlayerPrefs.Save();
	}

	public void SubtractCurrency(int amount) {
		AddCurrency(-amount);
	}
}
