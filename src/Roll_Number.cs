using UnityEngine;

/// <summary>
/// Shows number n on a dial or badge slot.
/// </summary>
public class Roll_Number : MonoBehaviour
{
	public int Number;

	public void SetNumber (int n) {
		Number = n;
	}
}
