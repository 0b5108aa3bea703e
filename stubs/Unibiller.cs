// Billing stand-in for Unibill's Unibiller: the store holds no transactions unless a test's own
// call adds one.
using System.Collections.Generic;

public static class Unibiller
{
	public static readonly List<string> transactions = new List<string>();

	public static void clearTransactions()
	{
		transactions.Clear();
	}
}
