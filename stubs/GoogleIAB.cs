// Stand-in for Google Play billing, which is not rebuilt: every purchase answers unpaid and grants
// nothing.
using System;

public class GoogleIAB
{
	static readonly GoogleIAB instance = new GoogleIAB();

	public static GoogleIAB Instance() { return instance; }

	public void Purchase(string sku, string payload)
	{
		Console.WriteLine("billing: " + sku + " not paid");
	}
}
