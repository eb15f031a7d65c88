/*
 * Holds the backup file extension and the backup-or-restore operation choice.
 */
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace AldaTor
{
  public static class WDatabaseBackupRestoreOperation
  {
    public const string BackupFileExtension = ".bak";
    public enum Operation { Backup, Restore }
  }
}
