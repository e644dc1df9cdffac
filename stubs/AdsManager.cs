// Stand-in for the ad service: shows no ad; it writes one line "ad: <which>" to standard output
// for each request and keeps the requests so a test can see which ad was asked for.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();
	public readonly List<string> requests = new List<string>();

	public void ShowAppLovin() { Request(); }
	public void ShowHeyzappadd() { Request(); }
	public void ShowUnityAdd() { Request(); }
	public void ShowInterstitial() { Request(); }

	void Request([CallerMemberName] string which = null)
	{
		requests.Add(which);
		Console.WriteLine("ad: " + which);
	}
}
