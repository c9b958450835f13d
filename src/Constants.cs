/*
 * Supplies fixed product values: the display name, the folder name under local application data,
 * the client exe file name, and the setup download URL read from application settings.
 */
namespace ClientStarter
{
    public static class Constants
    {
        public static string GetProductName()
        {
            return "Mark Online ";
        }

        public static string GetProductFolderName()
        {
            return "MarkOnline";
        }

        public static string GetSetupExeDownloadUrl()
        {
            return Properties.Settings.Default.SetupExeDownloadUrl;
        }

        public static string GetAppExeFileName()
        {
            return "fieldonlineclient.exe";
        }
    }
}
