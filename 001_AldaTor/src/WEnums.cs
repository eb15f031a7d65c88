using System;

namespace AldaTor
{
  /// <summary>
  /// Enums for generic use in custom controls
  /// </summary>
  public static class WEnums
  {
    /// <summary>
    /// Set for form operation result. Successful if OK was pressed.
    /// </summary>
    public enum WSuccess
    {
      Successful, Unsuccessful
    }

    /// <summary>
    /// Enum to be used (but not required to be used) for passing what action ti db version form.
    /// </summary>
    public enum WDBActions
    {
      InitialInstall, // InitialInstall to be used for initial install of wc and upgrades of bundled apps
      Upgrade, // Upgrade to be used when user is having to run it to upgrade to DB version
      Backup, // to be used when a copy db actiion
      HistoryTruncate, 
      VersionRefreshSourceDB // to be used when refreshing AldaTor Version.xml file with data from the database (for wc only)
    }

  }
}
