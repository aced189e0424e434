// Stand-in for MySqlBackup.NET (not served on NuGet): its MySql.Data.MySqlClient.RowsDataExportMode,
// which FrmBackup passes to MyBackup.BackupFtp. The number matches the served package
// MySqlBackup.NET.MySqlConnector's MySqlConnector.RowsDataExportMode, so a cast carries it across.
namespace MySql.Data.MySqlClient
{
    public enum RowsDataExportMode
    {
        OnDuplicateKeyUpdate = 4
    }
}
