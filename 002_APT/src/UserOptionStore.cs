using System;
using System.Collections.Generic;
using AldaTor;

public sealed class UserOptionStore
{
	// Fields
	private static string roundingText = "&RoundValue";
	private static List<WUserOption> _userOptions = new List<WUserOption>();

	// Methods
	public static string RoundingText()
	{
		return roundingText;
	}

	public static void ConfigureUserRules()
	{
		_userOptions.Add(new WUserOption(RoundingText(), default(WUserOption.Type)));
	}

	public static List<WUserOption> GetUserOptions()
	{
		return _userOptions;
	}

	public static void SetUserOptions(List<WUserOption> New)
	{
		_userOptions = New;
	}

	public static WUserOption UserOption(string Name)
	{
		WUserOption option = new WUserOption();
		foreach (WUserOption option2 in _userOptions)
		{
			if (option2.Name == Name)
			{
				option = option2;
				break;
			}
		}
		return option;
	}
}
