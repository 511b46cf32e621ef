using UnityEngine;

/// <summary>
/// Shows image n of an item slot: 1 held; 2 to 5 the stages the pencil and the memo step through.
/// </summary>
public class Item_Number : MonoBehaviour
{
	public int ItemNo = 1;

	public void SetItem (int n) {
		ItemNo = n;
	}
}
