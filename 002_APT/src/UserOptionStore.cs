using System;
using System.Collections.Generic;
using AldaTor;

public sealed class UserOptionStore
{
	// Fields
	private static string roundingText = "&RoundValue";
	private static string helpTextOption = "&ShowHelpTexts";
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

	public static string HelpTextOption()
	{
		return helpTextOption;
	}

	/// <summary>
	/// The stored option object, so an Invert on it is seen by the next read.
	/// </summary>
	public static WUserOption HelpTextOption(string Name)
	{
		return UserOption(Name);
	}

	/// <summary>
	/// Reloads the options of the current organisation from the registry, after writing back the
	/// ones held so far (an Invert is written only then); help texts show by default.
	/// </summary>
	public static void LoadDatabaseOptions()
	{
		_userOptions.ForEach(option => option.Dispose());
		_userOptions = new List<WUserOption>();
		ConfigureUserRules();
		_userOptions.Add(new WUserOption(HelpTextOption(), true));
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
		foreach (WUserOption storedOption in _userOptions)
		{
			if (storedOption.Name == Name)
			{
				option = storedOption;
				break;
			}
		}
		return option;
	}
}
